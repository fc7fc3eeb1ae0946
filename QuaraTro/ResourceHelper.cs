/*
 * Applies a form's localized resources to every control nested beneath it, walking the control
 * tree depth first with one shared resource manager.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace QuaraTro
{
    public class ResourceHelper
    {
        public static void ApplyResource(Form fm)
        {
            // Resources are looked up by the form's runtime type; a null skip list means no
            // control is skipped.
            ApplyResource(fm, new ComponentResourceManager(fm.GetType()), null);
        }

        public static void ApplyResource(Control ctrl, ComponentResourceManager res,
            Control[] skipControls)
        {
            bool isSkip;
            foreach (Control c in ctrl.Controls)
            {
                isSkip = false;
                if (skipControls != null)
                {
                    foreach (Control skip in skipControls)
                    {
                        if (c == skip)
                        {
                            isSkip = true;
                            break;
                        }
                    }
                }

                if (!isSkip)
                {
                    res.ApplyResources(c, c.Name);
                }

                // Children of a skipped control are still visited and updated.
                ApplyResource(c, res, skipControls);
            }
        }

    }
}
