/*
 * Loads and saves one machine's serial-port, send, receive and directory settings through the
 * XMLSettings Settings class. The store is named by the machine file, and every key sits in the
 * "Machine" section. ReadMachineInfo builds a fresh CMachine from the store and leaves the
 * instance it is called on untouched. WriteMachineInfo writes the calling instance's properties
 * back under the same keys. The two methods must stay in step: a key added to only one of them is
 * either lost on save or never loaded. Version 0 stores are converted on read by changing
 * sendTimeout from milliseconds to seconds and stamping the current VERSION, but the store itself
 * only changes once WriteMachineInfo runs.
 */
using System;
using XMLSettings;
using System.Windows.Forms;
using System.Reflection;

namespace ElneLin
{
    /// <summary>
    /// Machine settings kept in the XMLSettings store named "CALTATRAEditor", one store per machine
    /// file. Every value, numbers and flags included, is held as a string in the "Machine" section.
    /// </summary>
    public class CMachine : CMachineConfig
    {
        #region Public Variables

        public Assembly myAssembly;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public CMachine ()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Reads Machine Information from internal memory
        /// </summary>
        /// <param name="machine">The machine file to read</param>
        /// <returns></returns>
        public CMachine ReadMachineInfo (string machine)
        {
            // create object to read settings
            Settings intMemory = new Settings ("CALTATRAEditor", machine);

            // instantiate machine
            CMachine thisMachine = new CMachine ();

            // Everything from the first read to the return sits in one try. Any failure, such as a
            // sendTimeout that double.Parse rejects with a FormatException, shows a warning box
            // and returns null instead of the partly filled machine, so callers have to check for
            // null.
            try
            {
                // read machine info
                thisMachine.Version = intMemory.GetSettingInt("Machine", "Version", 0);
                // FileName is taken from the argument, not from the "FileName" key that
                // WriteMachineInfo also stores, so the returned machine always reports the name
                // the store was opened with.
                thisMachine.FileName = machine;
                // The third argument of each GetSettingStr call is the default passed to the
                // reader. These defaults are written out here and are separate from the field
                // initializers in CMachineConfig, and some differ from them. FlowControl falls
                // back to "1" here but starts as "2" there, RTSCTS to "true" against "false",
                // DTRDSR to "false" against "true", and sendBreakAfterReceivingChars to "" against
                // "0".
                thisMachine.MachineName = intMemory.GetSettingStr("Machine","MachineName", "Default");
                thisMachine.Control = intMemory.GetSettingStr("Machine", "Control", "");
                thisMachine.Notes = intMemory.GetSettingStr("Machine","Notes", "");
                thisMachine.Port = intMemory.GetSettingStr("Machine","Port", "COM1");
                // Serial values stay as text, for example "9600" baud, "7" data bits and "Even"
                // parity; nothing here checks that they are valid numbers or parity names.
                thisMachine.StopBits = intMemory.GetSettingStr("Machine","StopBits", "2");
                thisMachine.Parity = intMemory.GetSettingStr("Machine","Parity", "Even");
                thisMachine.BaudRate = intMemory.GetSettingStr("Machine","BaudRate", "9600");
                thisMachine.DataBits = intMemory.GetSettingStr("Machine","DataBits", "7");
                thisMachine.FlowControl = intMemory.GetSettingStr("Machine","FlowControl", "1");
                thisMachine.EnableDTR = intMemory.GetSettingStr("Machine","EnableDTR", "false");
                thisMachine.EnableRTS = intMemory.GetSettingStr("Machine","EnableRTS", "false");
                thisMachine.XOnChar = intMemory.GetSettingStr("Machine","XOnChar", "17");
                thisMachine.XOffChar = intMemory.GetSettingStr("Machine","XOffChar", "19");
                // The stored keys are "RTSCTS" and "DTRDSR", not the property names, and
                // WriteMachineInfo uses the same short keys, so renaming the key on only one side
                // breaks the round trip.
                thisMachine.EnableRTSCTS = intMemory.GetSettingStr("Machine","RTSCTS", "true");
                thisMachine.EnableDTRDSR = intMemory.GetSettingStr("Machine","DTRDSR", "false");                             
                // The send options are text as well: trigger and feed strings default to empty,
                // and switches such as sendRemoveWhitespace default to the text "false".
                thisMachine.sendCRLF = intMemory.GetSettingStr("Machine","sendCRLF", "");                               
                thisMachine.sendAtEndFeed = intMemory.GetSettingStr("Machine","sendAtEndFeed", ""); 
                thisMachine.sendAtStartFeed = intMemory.GetSettingStr("Machine","sendAtStartFeed", ""); 
                thisMachine.sendBreakAfterReceivingChars = intMemory.GetSettingStr("Machine","sendBreakAfterReceivingChars", ""); 
                thisMachine.sendDelayEachLine = intMemory.GetSettingStr("Machine","sendDelayEachLine", "0"); 
                thisMachine.sendEndTrigger = intMemory.GetSettingStr("Machine","sendEndTrigger", ""); 
                thisMachine.sendIgnoreLinesContaining = intMemory.GetSettingStr("Machine","sendIgnoreLinesContaining", ""); 
                thisMachine.sendRemoveChars = intMemory.GetSettingStr("Machine","sendRemoveChars", ""); 
                thisMachine.sendRemoveWhitespace = intMemory.GetSettingStr("Machine","sendRemoveWhitespace", "false"); 
                thisMachine.sendReplaceTabsWithSpaces = intMemory.GetSettingStr("Machine","sendReplaceTabsWithSpaces", "false"); 
                thisMachine.sendStartTrigger = intMemory.GetSettingStr("Machine","sendStartTrigger", ""); 

                // version 0 time was in msec
                double msec = double.Parse (intMemory.GetSettingStr("Machine","sendTimeout", "0"));
                // This branch relies on Version having been read at the top of the try. A store
                // without a Version key gets the default 0 and is treated as the millisecond
                // format.
                if (thisMachine.Version == 0) // V0 machine
                {
                    // Version 0 kept the timeout in milliseconds, so it is divided by 1000 to get
                    // seconds: a stored 2500 becomes 2.5. Zero and negative values skip the
                    // division and are kept as parsed, so "0" stays "0".
                    if (msec > 0)
                        thisMachine.sendTimeout = Convert.ToString(msec / 1000);
                    else
                        thisMachine.sendTimeout = msec.ToString();
                }
                else // Newer Machine
                {
                    // Any non-zero Version already stores seconds. The value is still parsed and
                    // reformatted, so text such as "1.50" comes back as "1.5".
                    thisMachine.sendTimeout = msec.ToString();
                }
                // Version is raised to the current constant only after the timeout has been
                // converted. The returned object then counts as current, and once WriteMachineInfo
                // saves it, writing VERSION, the next read will not divide by 1000 again.
                thisMachine.Version = CMachineConfig.VERSION;
                
                thisMachine.sendWaitForXOn = intMemory.GetSettingStr("Machine","sendWaitForXOn", "false"); 
                thisMachine.receiveCRLF = intMemory.GetSettingStr("Machine","receiveCRLF", ""); 
                thisMachine.receiveEndTrigger = intMemory.GetSettingStr("Machine","receiveEndTrigger", ""); 
                thisMachine.receiveIgnoreEmptyLines = intMemory.GetSettingStr("Machine","receiveIgnoreEmptyLines", "false"); 
                thisMachine.receiveIgnoreLinesContaining = intMemory.GetSettingStr("Machine","receiveIgnoreLinesContaining", ""); 
                thisMachine.receiveRemoveChars = intMemory.GetSettingStr("Machine","receiveRemoveChars", ""); 
                thisMachine.receiveSendAtStartOfReception = intMemory.GetSettingStr("Machine","receiveSendAtStartOfReception", ""); 
                thisMachine.receiveSendWaitForXOn = intMemory.GetSettingStr("Machine","receiveSendWaitForXOn", "false"); 
                thisMachine.receiveStartTrigger = intMemory.GetSettingStr("Machine","receiveStartTrigger", ""); 
                // receiveTimeout is copied as stored in every version; only sendTimeout goes
                // through the millisecond conversion above.
                thisMachine.receiveTimeout = intMemory.GetSettingStr("Machine","receiveTimeout", "0"); 

                thisMachine.dirSendDefaultDir = intMemory.GetSettingStr("Machine","dirSendDefaultDir", ""); 
                thisMachine.dirSendAdditionalExt = intMemory.GetSettingStr("Machine","dirSendAdditionalExt", ""); 
                thisMachine.dirSendDefaultExt = intMemory.GetSettingStr("Machine","dirSendDefaultExt", "");
                
                thisMachine.dirReceiveDefaultDir = intMemory.GetSettingStr("Machine", "dirReceiveDefaultDir", "");
                thisMachine.dirReceiveAdditionalExt = intMemory.GetSettingStr("Machine", "dirReceiveAdditionalExt", "");
                thisMachine.dirReceiveDefaultExt = intMemory.GetSettingStr("Machine", "dirReceiveDefaultExt", ""); 
                return thisMachine;
            }
            catch (Exception err)
            {
                // The warning box is modal, so the caller waits until the user dismisses it, and
                // the exception is not rethrown.
                MessageBox.Show (err.Message,"ElneLin.Classes.CMachineConfig.ReadMachineInfo",MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
        }

        /// <summary>
        /// Saves machine inforation to internal memory
        /// </summary>
        /// <returns></returns>
        public bool WriteMachineInfo()
        {
            // The store is chosen by this instance's FileName, so FileName must hold the machine
            // file before the call; ReadMachineInfo sets it from its argument.
            Settings intMemory = new Settings("CALTATRAEditor",FileName);

            try
            {
                // Writes the VERSION constant, not the Version property, so every saved store is
                // marked current and its sendTimeout will be read as seconds next time. The
                // sendTimeout text saved below must therefore already be in seconds.
                intMemory.SaveSettingInt("Machine","Version", CMachineConfig.VERSION);
                // FileName is saved, but ReadMachineInfo takes it from its argument and does not
                // read this key back.
                intMemory.SaveSettingStr("Machine","FileName",FileName);
                intMemory.SaveSettingStr("Machine","MachineName",MachineName);
                intMemory.SaveSettingStr("Machine","Control",Control);
                intMemory.SaveSettingStr("Machine","Notes",Notes);
                intMemory.SaveSettingStr("Machine","Port",Port);
                intMemory.SaveSettingStr("Machine","StopBits",StopBits);
                intMemory.SaveSettingStr("Machine","Parity",Parity);
                intMemory.SaveSettingStr("Machine","BaudRate",BaudRate);
                intMemory.SaveSettingStr("Machine","DataBits",DataBits);
                intMemory.SaveSettingStr("Machine","FlowControl",FlowControl);
                intMemory.SaveSettingStr("Machine","EnableDTR",EnableDTR);
                intMemory.SaveSettingStr("Machine","EnableRTS",EnableRTS);
                intMemory.SaveSettingStr("Machine","XOnChar",XOnChar);
                intMemory.SaveSettingStr("Machine","XOffChar",XOffChar);
                intMemory.SaveSettingStr("Machine","RTSCTS",EnableRTSCTS);
                intMemory.SaveSettingStr("Machine","DTRDSR",EnableDTRDSR);               
                intMemory.SaveSettingStr("Machine","sendCRLF",sendCRLF);                                          
                intMemory.SaveSettingStr("Machine","sendAtEndFeed",sendAtEndFeed);                                                
                intMemory.SaveSettingStr("Machine","sendAtStartFeed",sendAtStartFeed);                                                 
                intMemory.SaveSettingStr("Machine","sendBreakAfterReceivingChars",sendBreakAfterReceivingChars);                                                    
                intMemory.SaveSettingStr("Machine","sendDelayEachLine",sendDelayEachLine);                                                    
                intMemory.SaveSettingStr("Machine","sendEndTrigger",sendEndTrigger);                                                    
                intMemory.SaveSettingStr("Machine","sendIgnoreLinesContaining",sendIgnoreLinesContaining);                                                    
                intMemory.SaveSettingStr("Machine","sendRemoveChars",sendRemoveChars);                                                    
                intMemory.SaveSettingStr("Machine","sendRemoveWhitespace",sendRemoveWhitespace);                                                    
                intMemory.SaveSettingStr("Machine","sendReplaceTabsWithSpaces",sendReplaceTabsWithSpaces);                                                    
                intMemory.SaveSettingStr("Machine","sendStartTrigger",sendStartTrigger);                                                    
                // sendTimeout is written as its current text with no unit conversion; the
                // conversion only happens on read.
                intMemory.SaveSettingStr("Machine","sendTimeout",sendTimeout);                                                        
                intMemory.SaveSettingStr("Machine","sendWaitForXOn",sendWaitForXOn);                                                                              
                intMemory.SaveSettingStr("Machine","receiveCRLF",receiveCRLF);                                                                              
                intMemory.SaveSettingStr("Machine","receiveEndTrigger",receiveEndTrigger);                                                                              
                intMemory.SaveSettingStr("Machine","receiveIgnoreEmptyLines",receiveIgnoreEmptyLines);                                                                              
                intMemory.SaveSettingStr("Machine","receiveIgnoreLinesContaining",receiveIgnoreLinesContaining);                                                                              
                intMemory.SaveSettingStr("Machine","receiveRemoveChars",receiveRemoveChars);                                                                              
                intMemory.SaveSettingStr("Machine","receiveSendAtStartOfReception",receiveSendAtStartOfReception);                                                                              
                intMemory.SaveSettingStr("Machine","receiveSendWaitForXOn",receiveSendWaitForXOn);                                                                              
                intMemory.SaveSettingStr("Machine","receiveStartTrigger",receiveStartTrigger);                                                                              
                intMemory.SaveSettingStr("Machine","receiveTimeout",receiveTimeout);                  
                intMemory.SaveSettingStr("Machine","dirSendDefaultDir",dirSendDefaultDir);
                intMemory.SaveSettingStr("Machine","dirSendAdditionalExt",dirSendAdditionalExt);
                intMemory.SaveSettingStr("Machine","dirSendDefaultExt",dirSendDefaultExt);
                
                intMemory.SaveSettingStr("Machine","dirReceiveDefaultDir",dirReceiveDefaultDir);
                intMemory.SaveSettingStr("Machine","dirReceiveAdditionalExt",dirReceiveAdditionalExt);
                intMemory.SaveSettingStr("Machine","dirReceiveDefaultExt",dirReceiveDefaultExt); 
                // true once every save call has returned without an exception.
                return true;
            }
            catch (Exception err)
            {
                // Failures are reported in a modal warning and turned into false, so the return
                // value is the caller's only sign of failure.
                MessageBox.Show (err.Message,"ElneLin.Classes.CMachineConfig.WriteMachineInfo",MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        #endregion
    }
}
