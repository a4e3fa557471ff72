using System.Windows.Forms;

namespace EditLorlarix
{
    /// <summary>
    /// The number boxes of the target editors and the device pages. After Mono's NumericUpDown
    /// writes a Value whose text is already shown, it takes the next change of the text for its
    /// own and never parses it, so a one-character number typed over the text was lost. Windows
    /// clears that mark whenever the text is written; so does this.
    /// </summary>
    class TypedNumericUpDown : NumericUpDown
    {
        protected override void UpdateEditText()
        {
            base.UpdateEditText();
            ChangingText = false;
        }
    }
}
