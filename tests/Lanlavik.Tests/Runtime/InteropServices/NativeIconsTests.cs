using Lanlavik.Runtime.InteropServices;
using Xunit;

namespace Lanlavik.Tests.Runtime.InteropServices
{
    public class NativeIconsTests
    {
        // Une nouvelle association d'un nom natif remplace la précédente ; un nom inconnu ou null ne donne aucune icône.
        [Fact]
        public void GetIconName_DonneLaDerniereIconeAssocieeEtNullPourUnNomInconnu()
        {
            NativeIcons.Add("T_TESTICONE", "IconeAvant");
            NativeIcons.Add("T_TESTICONE", "IconeApres");

            Assert.Equal("IconeApres", NativeIcons.GetIconName("T_TESTICONE"));
            Assert.Null(NativeIcons.GetIconName("t_testicone"));
            Assert.Null(NativeIcons.GetIconName("T_INCONNU"));
            Assert.Null(NativeIcons.GetIconName(null));
        }
    }
}
