/*
 * Checks CommandUnit's answers for each skin id. The Pro Gamer id gets its own name, the Saitek
 * brand, 60 by 20 pictures and its own bitmap-view skin. A null id gets the Cyborg name and brand
 * and the 40 by 30 picture. Empty or unknown ids, like asking for views with no id, get the
 * default skin. The views test also fixes the order of the views: the bitmap view first, then the
 * grid view.
 */
using System.Collections.ObjectModel;
using System.Drawing;
using Saitek.Branding;
using Saitek.Helpers;
using Saitek.Interfaces;
using Xunit;

namespace ProGamerCommandUnit.Tests
{
    public class CommandUnitTests
    {
        /// <summary>
        /// The tests expect this id's dashes to become underscores, behind the ProGamerCommandUnit
        /// prefix, in the skin its bitmap view gets.
        /// </summary>
        private const string ProGamerId = "33ed8ffe-ba2b-4ae0-ae6f-9801eabb395b";
        private const string DefaultSkin = "ProGamerCommandUnit._1f3f8912_adaa_459e_9d68_a7b5292fd109";
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so no CommandUnit state carries
        /// from one test to the next.
        /// </summary>
        private readonly CommandUnit unit = new CommandUnit();

        /// <summary>
        /// Relies on the bitmap view coming first, as the views test asserts.
        /// </summary>
        private string BitmapViewSkin(string skinId)
        {
            return ((ProfileView)unit.Views(skinId)[0]).Skin;
        }

        [Fact]
        public void ViewsGiveTheSkinsBitmapViewThenTheGridView()
        {
            ReadOnlyCollection<IProfileView> views = unit.Views();
            ProfileView bitmapView = (ProfileView)views[0];
            ProfileView gridView = (ProfileView)views[1];
            Assert.Equal(2, views.Count);
            Assert.Equal("BmpView.dll", bitmapView.ViewFile);
            Assert.Equal(DefaultSkin, bitmapView.Skin);
            Assert.Equal(Color.Black, bitmapView.BackColor);
            Assert.NotNull(bitmapView.Icon);
            Assert.Equal("GridPlusView.dll", gridView.ViewFile);
            // The grid view is expected to carry no skin.
            Assert.Null(gridView.Skin);
            Assert.Equal("ProGamerCommandUnit._33ed8ffe_ba2b_4ae0_ae6f_9801eabb395b", BitmapViewSkin(ProGamerId));
            Assert.Equal(DefaultSkin, BitmapViewSkin("unknown"));
            Assert.Equal(DefaultSkin, BitmapViewSkin(""));
        }

        [Fact]
        public void NameIsProGamerOnlyForItsOwnId()
        {
            Assert.Equal("Pro Gamer Command Unit", unit.GetName(ProGamerId));
            Assert.Equal("Cyborg Command Unit", unit.GetName(null));
        }

        [Fact]
        public void EachSkinHasItsOwnPicture()
        {
            Assert.Equal(new Size(40, 30), unit.GetImage1(null).Size);
            Assert.Equal(new Size(60, 20), unit.GetImage1(ProGamerId).Size);
            Assert.Equal(new Size(60, 20), unit.GetImage2(ProGamerId).Size);
        }

        [Fact]
        public void BrandIsSaitekOnlyForProGamer()
        {
            Assert.Equal(Brand.Saitek, unit.GetBranding(ProGamerId));
            Assert.Equal(Brand.Cyborg, unit.GetBranding(null));
        }
    }
}
