// Stands in for the host program's SDK, which can't be had: only the members the plug-in calls.
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Saitek.Branding;
using Saitek.Interfaces;

namespace Saitek
{
    public abstract class ControllerBase
    {
        public abstract string GetName(string skinID);

        // The base holds no picture of its own.
        public virtual Bitmap GetImage1(string skinID)
        {
            return null;
        }

        public abstract Bitmap GetImage2(string skinID);

        public abstract Brand GetBranding(string skinID);
    }
}

namespace Saitek.Branding
{
    public enum Brand
    {
        Saitek,
        Cyborg
    }
}

namespace Saitek.Interfaces
{
    public interface IProfileDevice
    {
        ReadOnlyCollection<IProfileView> Views();

        ReadOnlyCollection<IProfileView> Views(string skinId);
    }

    public interface IProfileView
    {
        Color BackColor { get; set; }
    }
}

namespace Saitek.Helpers
{
    public static class GeneralHelpers
    {
        public static Stream OpenAssemblyStream(string name, Assembly assembly)
        {
            return assembly.GetManifestResourceStream(name);
        }
    }

    public class ViewInterface
    {
        public ViewInterface(Assembly assembly, string skin)
        {
            IsValidResource = assembly.GetManifestResourceNames().Any(name => name.StartsWith(skin + "."));
        }

        public bool IsValidResource { get; }
    }

    public static class ViewHelpers
    {
        // The host's own view assemblies can't be had: every view file gets the plain ProfileView.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IProfileView GetInitializedView(string viewFile, string skin, object settings, string iconResource)
        {
            Icon icon = null;
            if (iconResource != null)
            {
                Stream stream = GeneralHelpers.OpenAssemblyStream(iconResource, Assembly.GetCallingAssembly());
                if (stream == null)
                {
                    return null;
                }
                icon = new Icon(stream);
            }
            return new ProfileView(viewFile, skin, icon);
        }
    }

    public class ProfileView : IProfileView
    {
        public ProfileView(string viewFile, string skin, Icon icon)
        {
            ViewFile = viewFile;
            Skin = skin;
            Icon = icon;
        }

        public string ViewFile { get; }

        public string Skin { get; }

        public Icon Icon { get; }

        public Color BackColor { get; set; }
    }
}
