using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Bravafen
{
    /// <summary>
    /// Helpers left by the conversion from VB: ANSI string buffers for API calls and the VB
    /// TreeView Nodes.Add(relative, relationship, key, text).
    /// </summary>
    public static class VBtoConverter
    {
        /// <summary>
        /// Copies the string as ANSI bytes, ended by a zero, into unmanaged memory.
        /// </summary>
        public static IntPtr GetByteFromString(string s)
        {
            byte[] b = Encoding.Default.GetBytes((s ?? "") + "\0");
            IntPtr buf = Marshal.AllocHGlobal(b.Length);
            Marshal.Copy(b, 0, buf, b.Length);
            return buf;
        }

        /// <summary>
        /// Reads back the zero-ended ANSI string of the buffer into s and frees the buffer.
        /// </summary>
        public static void GetStringFromByte(ref string s, IntPtr buf)
        {
            s = Marshal.PtrToStringAnsi(buf);
            Marshal.FreeHGlobal(buf);
        }

        /// <summary>
        /// Adds a node with the key and text under the node of relativeKey (relationship 4, the
        /// VB tvwChild), or at the top when that key is not in the tree.
        /// </summary>
        public static TreeNode InsertNode(TreeNodeCollection nodes, string relativeKey, int relationship, string key, string text)
        {
            TreeNode[] rel = nodes.Find(relativeKey, true);
            TreeNodeCollection cel = rel.Length > 0 ? rel[0].Nodes : nodes;
            return cel.Add(key, text);
        }
    }

    public static class StringExtensions
    {
        /// <summary>
        /// The first n characters of s, or the whole of a shorter s (VB Left).
        /// </summary>
        public static string Left(string s, int n)
        {
            return s.Length <= n ? s : s.Substring(0, n);
        }
    }
}
