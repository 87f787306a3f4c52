using System;
using System.Windows.Forms;

namespace ElneLin
{
    public class CPortEvents : EventArgs
    {
        private EventArgs m_e;
        private String inData = "";

        /// <summary>
        /// Constructor to initialize
        /// </summary>
        public CPortEvents(String line)
        {
            // The line is stored unchanged, with no trimming or null check.
            inData = line;
        }

        /// <summary>
        /// Constructor to initialize
        /// </summary>
        public CPortEvents(EventArgs e)
        {
            m_e = e;
        }

        /// <summary>
        /// Gets the data
        /// </summary>
        public String Data
        {
            // Returns an empty string when built from EventArgs, and null if a null line was
            // passed in.
            get { return inData; }
        }

    }
}
