using System.Windows.Forms;

namespace MultiPaper
{
    /// <summary>
    /// チラつきの影響を防ぐために ダブルバッファができるように備えたリストボックス
    /// </summary>
    internal class ListBoxPrintable : ListBox
    {
        /// <summary>
        /// ListBoxPrintable クラスの新しインスタンスを初期化します
        /// </summary>
        public ListBoxPrintable()
        {
            // Double buffering cuts the flicker when the list is redrawn.
            this.DoubleBuffered = true;
        }
    }
}
