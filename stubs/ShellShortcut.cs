// Stand-in for the shell-link wrapper (a wrapper of the Windows shell's link object), which is not
// on this machine. It reads the .lnk file itself, after the published Shell Link binary file
// format, and offers only the members that Form1 calls.
using System;
using System.Drawing;
using System.IO;
using System.Text;

namespace MSjogren.Samples.ShellLink
{
    public class ShellShortcut
    {
        private const int HasLinkTargetIDList = 0x01;
        private const int HasLinkInfo = 0x02;
        private const int HasName = 0x04;
        private const int HasRelativePath = 0x08;
        private const int HasWorkingDir = 0x10;
        private const int HasArguments = 0x20;
        private const int HasIconLocation = 0x40;
        private const int IsUnicode = 0x80;

        private static readonly Guid LinkClsid = new Guid("00021401-0000-0000-C000-000000000046");

        private String m_Path = string.Empty;
        private String m_Arguments = string.Empty;
        private String m_IconLocation = string.Empty;

        public ShellShortcut(string linkPath)
        {
            byte[] data = File.ReadAllBytes(linkPath);
            if (data.Length < 0x4C || BitConverter.ToInt32(data, 0) != 0x4C || new Guid(Slice(data, 4, 16)) != LinkClsid)
                throw new ArgumentException("Not a shell link: " + linkPath);

            int flags = BitConverter.ToInt32(data, 0x14);
            int pos = 0x4C;

            if ((flags & HasLinkTargetIDList) != 0)
                pos += 2 + BitConverter.ToUInt16(data, pos);

            if ((flags & HasLinkInfo) != 0)
            {
                m_Path = ReadLinkInfoPath(data, pos);
                pos += BitConverter.ToInt32(data, pos);
            }

            bool unicode = (flags & IsUnicode) != 0;
            if ((flags & HasName) != 0)
                ReadCountedString(data, ref pos, unicode);
            if ((flags & HasRelativePath) != 0)
                ReadCountedString(data, ref pos, unicode);
            if ((flags & HasWorkingDir) != 0)
                ReadCountedString(data, ref pos, unicode);
            if ((flags & HasArguments) != 0)
                m_Arguments = ReadCountedString(data, ref pos, unicode);
            if ((flags & HasIconLocation) != 0)
                m_IconLocation = ReadCountedString(data, ref pos, unicode);
        }

        /// <summary>
        /// The target's path: the local base path followed by the common path suffix, empty when
        /// the link has no LinkInfo (a link to a shell folder such as My Computer).
        /// </summary>
        public String Path
        {
            get { return m_Path; }
        }

        public String Arguments
        {
            get { return m_Arguments; }
        }

        /// <summary>
        /// The icon named by the link's icon location, or null when it names none or the file is
        /// missing.
        /// </summary>
        public Icon Icon
        {
            get
            {
                if (m_IconLocation == string.Empty || !File.Exists(m_IconLocation))
                    return null;
                return Icon.ExtractAssociatedIcon(m_IconLocation);
            }
        }

        /// <summary>
        /// LinkInfo header: size, header size, flags, then offsets of the VolumeID, local base
        /// path, network link and common path suffix; a header of 0x24 bytes or more adds the
        /// offsets of their Unicode forms.
        /// </summary>
        private static String ReadLinkInfoPath(byte[] data, int start)
        {
            int headerSize = BitConverter.ToInt32(data, start + 4);
            int infoFlags = BitConverter.ToInt32(data, start + 8);
            if ((infoFlags & 0x01) == 0)
                return string.Empty;

            if (headerSize >= 0x24)
                return ReadZeroTerminated(data, start + BitConverter.ToInt32(data, start + 0x1C), true)
                    + ReadZeroTerminated(data, start + BitConverter.ToInt32(data, start + 0x20), true);

            return ReadZeroTerminated(data, start + BitConverter.ToInt32(data, start + 0x10), false)
                + ReadZeroTerminated(data, start + BitConverter.ToInt32(data, start + 0x18), false);
        }

        private static String ReadZeroTerminated(byte[] data, int start, bool unicode)
        {
            int width = unicode ? 2 : 1;
            int end = start;
            while (data[end] != 0 || (unicode && data[end + 1] != 0))
                end += width;
            return Decode(data, start, end - start, unicode);
        }

        private static String ReadCountedString(byte[] data, ref int pos, bool unicode)
        {
            int length = BitConverter.ToUInt16(data, pos) * (unicode ? 2 : 1);
            String value = Decode(data, pos + 2, length, unicode);
            pos += 2 + length;
            return value;
        }

        private static String Decode(byte[] data, int start, int length, bool unicode)
        {
            return (unicode ? Encoding.Unicode : Encoding.Default).GetString(data, start, length);
        }

        private static byte[] Slice(byte[] data, int start, int length)
        {
            byte[] part = new byte[length];
            Array.Copy(data, start, part, 0, length);
            return part;
        }
    }
}
