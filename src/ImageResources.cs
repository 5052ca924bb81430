[System.Diagnostics.DebuggerNonUserCode()]
[System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
internal sealed class ImageResources
{

    private static global::System.Resources.ResourceManager resourceManager;

    private static global::System.Globalization.CultureInfo resourceCulture;

    internal ImageResources()
    {
    }

    internal static global::System.Resources.ResourceManager GetResourceManager()
    {
        if (object.ReferenceEquals(resourceManager, null))
        {
            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(Localizer.GetString(1650482823), typeof(global::ImageResources).Assembly);
            resourceManager = temp;
        }

        return resourceManager;
    }

    internal static global::System.Globalization.CultureInfo GetCulture()
    {
        return resourceCulture;
    }

    internal static void SetCulture(global::System.Globalization.CultureInfo culture)
    {
        resourceCulture = culture;
    }

    internal static global::System.Drawing.Bitmap Bitmap001()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650482800), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap002()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650482815), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap003()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650482796), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap004()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650482774), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap005()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650482757), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap006()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650482740), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap007()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650482725), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap008()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650482710), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap009()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650482700), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap010()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650483194), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap011()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650483179), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap012()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650483162), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap013()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650483121), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap014()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650483105), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap015()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650483118), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap016()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650483102), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap017()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650483083), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap018()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650483063), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap019()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650483043), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap020()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650483024), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap021()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650483015), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap022()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650482996), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap023()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650482980), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap024()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650482962), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap025()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650482950), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap026()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479329), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap027()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479313), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap028()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479322), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap029()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479302), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap030()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479284), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap031()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479264), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap032()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650483666), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap033()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479252), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap034()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479237), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap035()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479217), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap036()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479226), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap037()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479209), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap038()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479186), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap039()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479169), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap040()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479182), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap041()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479138), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap042()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479128), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap043()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479110), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static byte[] GetRawData()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479604), resourceCulture);
        return ((byte[])(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap044()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650483654), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap045()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479592), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap046()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479572), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap047()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479552), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap048()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479564), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap049()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479549), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap050()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479504), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap051()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479518), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap052()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479499), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap053()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479479), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap054()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479456), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap055()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479443), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap056()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479455), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap057()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479438), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap058()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479399), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap059()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479391), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap060()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479862), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap061()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479849), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap062()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650483635), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap063()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479827), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap064()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479810), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap065()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479796), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap066()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479806), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap067()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479784), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap068()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479769), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap069()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479749), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap070()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479735), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap071()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479718), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap072()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479708), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap073()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479690), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap074()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479668), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap075()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479653), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap076()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479662), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap077()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479645), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap078()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479628), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap079()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650480122), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap080()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650480104), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap081()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650480088), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap082()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650480077), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap083()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650488968), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap084()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650480033), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap085()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650480023), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap086()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650480002), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap087()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650483676), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap088()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479987), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap089()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479996), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap090()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479977), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap091()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479956), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap092()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479945), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap093()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479932), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap094()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479914), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap095()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479895), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap096()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479875), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap097()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650479884), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap098()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650480383), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap099()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650480363), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap100()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650480340), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap101()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650480350), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap102()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650488915), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap103()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650480332), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap104()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650480292), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap105()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650480303), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap106()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650480281), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap107()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650480260), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap108()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650480241), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static global::System.Drawing.Bitmap Bitmap109()
    {
        object obj = GetResourceManager().GetObject(Localizer.GetString(1650480251), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
}
