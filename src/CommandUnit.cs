/*
 * Supplies a controller's profile views, display name, picture and brand, each chosen by a skin
 * ID. Views turns the skin ID into an embedded-resource prefix and falls back to the default
 * prefix when ViewInterface reports the resource as invalid. It then asks ViewHelpers for a bitmap
 * view and a grid view, keeping whichever ones load. GetName, GetImage1 and GetBranding each test
 * the same single skin ID literal and treat any other value, null included, as the default case.
 */
using Saitek.Interfaces;
using Saitek.Branding;
using Saitek.Helpers;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace ProGamerCommandUnit
{
    public class CommandUnit : Saitek.ControllerBase, IProfileDevice
    {
        /// <summary>
        /// Begins with an underscore so that, once appended after a dot, it has the same form as
        /// the prefixes Views and GetImage1 build from a hyphenated ID.
        /// </summary>
        private const string defaultSkinID = "_1f3f8912_adaa_459e_9d68_a7b5292fd109";
        private const string Namespace = "ProGamerCommandUnit";

        [System.CLSCompliant(false)]
        public ReadOnlyCollection<IProfileView> Views()
        {
            return Views(defaultSkinID);
        }

        [System.CLSCompliant(false)]
        public ReadOnlyCollection<IProfileView> Views(string skinId)
        {
            List<IProfileView> list = new List<IProfileView>();
            string skin;

            if (string.IsNullOrEmpty(skinId))
            {
                skin = Namespace + "." + defaultSkinID;
            }
            else
            {
                // The hyphens become underscores and an underscore is put in front, so "ab-cd"
                // gives "ProGamerCommandUnit._ab_cd", matching the embedded resource naming.
                skin = Namespace + "._" + skinId.Replace('-', '_');
            }
            ViewInterface viewInterface = new ViewInterface(Assembly.GetExecutingAssembly(), skin);
            // revert to the default skin if the skin passed is not valid
            if (!viewInterface.IsValidResource)
            {
                skin = Namespace + "." + defaultSkinID;
            }

            list.Clear();

            // The skin prefix also locates the view's icon resource. A null return means the view
            // did not load, and it is left out, so the result can hold zero, one or two views.
            IProfileView v = ViewHelpers.GetInitializedView("BmpView.dll", skin, null, skin + ".BmpView.ico");
            if (v != null)
            {
                v.BackColor = Color.Black;
                list.Add(v);
            }

            // The grid view is loaded without a skin or icon, so it is the same for every skin ID.
            v = ViewHelpers.GetInitializedView("GridPlusView.dll", null, null, null);
            if (v != null)
            {
                list.Add(v);
            }

            return new ReadOnlyCollection<IProfileView>(list);
        }

        public override string GetName(string skinID)
        {
            string name = string.Empty;

            switch (skinID)
            {
                case "33ed8ffe-ba2b-4ae0-ae6f-9801eabb395b":
                    name = "Pro Gamer Command Unit";
                    break;
                default:
                    name = "Cyborg Command Unit";
                    break;
            }

            return name;
        }

        public override Bitmap GetImage1(string skinID)
        {
            // The base class image stays the result whenever the resource stream below is not
            // found.
            Bitmap bitmap = base.GetImage1(skinID);
            string nameSpace = Namespace + "." + defaultSkinID;
            Stream stream;

            switch (skinID)
            {
                case "33ed8ffe-ba2b-4ae0-ae6f-9801eabb395b":
                    // Only this skin ID gets its own resource prefix, and every other ID reads the
                    // default skin's picture.
                    nameSpace = Namespace + "._" + skinID.Replace('-', '_');
                    stream = GeneralHelpers.OpenAssemblyStream(nameSpace + ".pro_gamer_commandpad.png", Assembly.GetExecutingAssembly());
                    break;
                default:
                    stream = GeneralHelpers.OpenAssemblyStream(nameSpace + ".cyb_commandpad.png", Assembly.GetExecutingAssembly());
                    break;
            }

            if (stream != null)
            {
                bitmap = new Bitmap(stream);
            }

            return bitmap;
        }

        public override Bitmap GetImage2(string skinID)
        {
            // Both image slots return the same picture.
            return GetImage1(skinID);
        }

        public override Brand GetBranding(string skinID)
        {
            Brand branding = Brand.Saitek;

            switch (skinID)
            {
                case "33ed8ffe-ba2b-4ae0-ae6f-9801eabb395b":
                    branding = Brand.Saitek;
                    break;
                default:
                    branding = Brand.Cyborg;
                    break;
            }

            return branding;
        }
    }
}
