/*
 * Gives a page block a single save button, whose click only sends a SavePage request to the editor
 * host and ignores the result.
 */
using mshtml;
using System;


namespace Eddie
{
    public class FP_Page : FPBase
    {
        public FP_Page()
        {
        }

        protected override void OnBeforeInsertBlock()
        {
            new FPBtnLine(this, "Seite Speichern", "save", SaveClicked);
        }

        void SaveClicked(Object sender, EventArgs e)
        {
            Info.GetHtmlEditorInfoSource("SavePage", null);
        }
    }
}
