using System;
using System.Collections.Generic;
using System.Text;

namespace PRiMAtool
{
    /// <summary>
    /// One frame between PRiMAtool and the panel, the same for both sides: ASCII text between '{' and
    /// '}' in the panel codepage. A body that starts with four hex digits is a TLV: the tag as two
    /// bytes little-endian ("3b00" is tag 0x3B) followed by the value as it is ("{3b000010}" is tag
    /// 0x3B with the value "0010"). Any other body is a text command or reply, "NAME" or
    /// "NAME:arguments" ("{IDN?}", "{AUTH_OK}", "{EXEC:4b00,0100000000000000}").
    /// </summary>
    public class PanelFrame
    {
        public const char FrameStart = '{';
        public const char FrameEnd = '}';

        /// <summary>
        /// Tag of a TLV frame, -1 for a text frame.
        /// </summary>
        public int tag = -1;
        public string value = "";
        public string name = "";
        public string args = "";

        public bool isTlv
        {
            get { return tag >= 0; }
        }

        public static string composeTlv(int tag, string value)
        {
            return FrameStart + (tag & 0xFF).ToString("x2") + ((tag >> 8) & 0xFF).ToString("x2") + value + FrameEnd;
        }

        public static string composeText(string name, string args)
        {
            return FrameStart + name + (args == null ? "" : ":" + args) + FrameEnd;
        }

        /// <summary>
        /// The tag of a TLV written as in a frame, e.g. 75 gives "4b00".
        /// </summary>
        public static string tagText(int tag)
        {
            return composeTlv(tag, "").Trim(FrameStart, FrameEnd);
        }

        /// <summary>
        /// Reads a tag written as in a frame; -1 when the text is not four hex digits.
        /// </summary>
        public static int parseTag(string text)
        {
            if (text == null || text.Length < 4 || !Array.TrueForAll(text.Substring(0, 4).ToCharArray(), Uri.IsHexDigit))
            {
                return -1;
            }
            return Convert.ToInt32(text.Substring(2, 2) + text.Substring(0, 2), 16);
        }

        /// <summary>
        /// Parses the body of one frame (without the braces). An empty body or a body of fewer than
        /// four characters that are all hex digits is too short to be anything and gives null.
        /// </summary>
        public static PanelFrame parse(string body)
        {
            PanelFrame frame = new PanelFrame();
            frame.tag = parseTag(body);
            if (frame.isTlv)
            {
                frame.value = body.Substring(4);
                return frame;
            }
            if (body.Length < 4 && Array.TrueForAll(body.ToCharArray(), Uri.IsHexDigit))
            {
                return null;
            }
            int colon = body.IndexOf(':');
            frame.name = colon < 0 ? body : body.Substring(0, colon);
            frame.args = colon < 0 ? "" : body.Substring(colon + 1);
            return frame;
        }

        /// <summary>
        /// Takes every complete frame body out of the received text and leaves an unfinished frame
        /// in it. Text outside braces, and a frame cut off by the start of the next one, go to
        /// dropped.
        /// </summary>
        public static List<string> split(StringBuilder received, StringBuilder dropped)
        {
            List<string> bodies = new List<string>();
            string text = received.ToString();
            int start = -1;
            int consumed = 0;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == FrameStart)
                {
                    dropped.Append(text, consumed, i - consumed);
                    start = i;
                    consumed = i;
                }
                else if (text[i] == FrameEnd && start >= 0)
                {
                    bodies.Add(text.Substring(start + 1, i - start - 1));
                    start = -1;
                    consumed = i + 1;
                }
            }
            if (start < 0)
            {
                dropped.Append(text, consumed, text.Length - consumed);
                consumed = text.Length;
            }
            received.Remove(0, consumed);
            return bodies;
        }
    }
}
