/*
 * Edits a download block by keeping a file address in the block's url attribute and showing it on
 * one button line. Before the line is built, an empty url makes the editor host ask for a file.
 * The button then shows the url cut to 20 characters, with the full url as its description.
 * Clicking it asks again and refreshes the button's text, icon and title.
 */
using mshtml;
using System;

namespace Eddie
{
    public class FP_Download : FPBase
    {
        public FP_Download()
        {
        }

        protected override void OnBeforeInsertBlock()
        {
            string t = "Datei Auswählen";
            string desc = "";
            if (cl.xml.GetAttribute("url") == "")
            {
                askForFiles();
            }
            // Checked again because the request can leave url empty, in which case the default
            // caption and an empty description stay.
            if (cl.xml.GetAttribute("url") != "")
            {
                t = getText(true);
                desc = getText(false);
            }
            new FPBtnLine(this, t, desc,cl.schema.GetAttribute("icon"), Button_Clicked);
        }

        private void Button_Clicked(Object sender, EventArgs e)
        {
            askForFiles();
            ((FPBtnLine)sender).Text = getText(true);
            ((FPBtnLine)sender).Icon = cl.schema.GetAttribute("icon");
            ((FPBtnLine)sender).Title = getText(false);
        }

        private void askForFiles()
        {
            string url = (string)Info.GetHtmlEditorInfoSource("AskForFiles", cl.xml.GetAttribute("url"));
            cl.xml.SetAttribute("url", url);
        }
        private string getText(bool trim)
        {
            string url = cl.xml.GetAttribute("url");
            // A 25-character url becomes its first 20 characters plus "...", 23 in all; a url of
            // 20 characters or fewer is returned unchanged.
            if (url.Length > 20 & trim)
            {
                url = url.Substring(0, 20) + "...";
            }
            return url;
        }

    }
}
