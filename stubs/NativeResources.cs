// Stand-in for the third-party native resource reader library (os.homeip.NativeResources):
// reads strings from the RT_STRING resources of a Windows DLL by parsing the PE file in
// managed code (no Windows API), so it works wherever the DLL file can be read.
using System;
using System.IO;
using System.Text;

namespace os.homeip.NativeResources
{
    public class NativeResourceReader
    {
        private const int RT_STRING = 6;
        private readonly byte[] image;
        private readonly int resRoot;        // file offset of the resource directory
        private readonly int[][] sections;   // { VirtualAddress, VirtualSize, PointerToRawData }

        public NativeResourceReader(string dllPath)
        {
            image = File.ReadAllBytes(dllPath);
            if (image.Length < 0x40 || U16(0) != 0x5A4D)
                throw new BadImageFormatException("Not a PE file", dllPath);
            int pe = I32(0x3C);
            if (I32(pe) != 0x00004550)
                throw new BadImageFormatException("Not a PE file", dllPath);
            int coff = pe + 4;
            int count = U16(coff + 2);
            int opt = coff + 20;
            int dirs = opt + (U16(opt) == 0x20B ? 112 : 96);   // PE32+ or PE32
            int resRva = I32(dirs + 2 * 8);                     // data directory 2: resources
            sections = new int[count][];
            int sec = opt + U16(coff + 16);
            for (int i = 0; i < count; i++, sec += 40)
                sections[i] = new[] { I32(sec + 12), Math.Max(I32(sec + 8), I32(sec + 16)), I32(sec + 20) };
            resRoot = resRva == 0 ? -1 : RvaToOffset(resRva);
        }

        /// <summary>The string with this id from the DLL's string table (any language); throws when there is none.</summary>
        public string GetString(int id)
        {
            int block = Find(Find(resRoot, RT_STRING, true), (id >> 4) + 1, true);
            int data = Find(block, -1, false);   // first language that has the block
            if (id < 0 || id > 0xFFFF || data < 0)
                throw new ArgumentOutOfRangeException("id", id, "No string resource with this id");
            int p = RvaToOffset(I32(data));       // block: 16 entries of UInt16 length + UTF-16 chars
            for (int i = 0; i < (id & 15); i++)
                p += 2 + 2 * U16(p);
            int len = U16(p);
            if (len == 0)
                throw new ArgumentOutOfRangeException("id", id, "No string resource with this id");
            return Encoding.Unicode.GetString(image, p + 2, 2 * len);
        }

        // Looks up an id (-1: the first id entry) in the resource directory at file offset dir; returns
        // the file offset of its subdirectory (wantDir) or data entry, or -1 when there is none.
        private int Find(int dir, int id, bool wantDir)
        {
            if (dir < 0)
                return -1;
            int named = U16(dir + 12), ids = U16(dir + 14);
            for (int i = 0, e = dir + 16 + 8 * named; i < ids; i++, e += 8)
            {
                uint target = (uint)I32(e + 4);
                if ((id == -1 || I32(e) == id) && ((target & 0x80000000) != 0) == wantDir)
                    return resRoot + (int)(target & 0x7FFFFFFF);
            }
            return -1;
        }

        private int RvaToOffset(int rva)
        {
            foreach (int[] s in sections)
                if (rva >= s[0] && rva < s[0] + s[1])
                    return rva - s[0] + s[2];
            throw new BadImageFormatException("Resource address outside every section");
        }

        private int U16(int p) { return image[p] | image[p + 1] << 8; }
        private int I32(int p) { return BitConverter.ToInt32(image, p); }
    }
}
