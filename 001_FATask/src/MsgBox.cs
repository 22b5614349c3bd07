/*
 * Each overload passes its arguments unchanged to the MessageBox.Show overload that takes an owner
 * window and returns its DialogResult, so a box can't be shown without naming an owner.
 */
using System.Windows.Forms;

namespace FATask
{
    /// <summary>
    /// メッセージボックスの表示（オーナーフォームの前に表示する）
    /// </summary>
    public static class MsgBox
    {
        public static DialogResult Show(IWin32Window owner, string text)
        {
            return MessageBox.Show(owner, text);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption)
        {
            return MessageBox.Show(owner, text, caption);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(owner, text, caption, buttons);
        }
    }
}
