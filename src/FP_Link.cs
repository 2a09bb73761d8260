/*
 * Shows two text lines bound to the block's href and desc attributes, so edits to the address and
 * description go straight into the block's XML.
 */
using mshtml;

namespace Eddie
{
    public class FP_Link : FPBase
    {
        public FP_Link()
        {
        }


        protected override void OnBeforeInsertBlock()
        {
         
            new FPTextLine(this, "Adresse", "insertlink", "#EEEEEE","href");

            new FPTextLine(this, "Information", "note", "InfoBackground", "desc");
        }
    }
}
