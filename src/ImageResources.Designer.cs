[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed class ImageResources {
    private static global::System.Resources.ResourceManager resourceMan;
    
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal ImageResources() {
    }
    
    internal static global::System.Resources.ResourceManager GetResourceManager() {
        if (object.ReferenceEquals(resourceMan, null)) {
            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SydaVex.ButtonShop.Designer.Resources", typeof(ImageResources).Assembly);
            resourceMan = temp;
        }
        return resourceMan;
    }
    
    internal static global::System.Globalization.CultureInfo GetCulture() {
        return resourceCulture;
    }
    
    internal static void SetCulture(global::System.Globalization.CultureInfo value) {
        resourceCulture = value;
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap01() {
        object obj = GetResourceManager().GetObject("accept_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap02() {
        object obj = GetResourceManager().GetObject("accept2_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap03() {
        object obj = GetResourceManager().GetObject("arrow_blue_down_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap04() {
        object obj = GetResourceManager().GetObject("arrow_blue_left_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap05() {
        object obj = GetResourceManager().GetObject("arrow_blue_right_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap06() {
        object obj = GetResourceManager().GetObject("arrow_blue_up_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap07() {
        object obj = GetResourceManager().GetObject("arrow_green_down_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap08() {
        object obj = GetResourceManager().GetObject("arrow_green_left_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap09() {
        object obj = GetResourceManager().GetObject("arrow_green_right_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap10() {
        object obj = GetResourceManager().GetObject("arrow_green_up_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap11() {
        object obj = GetResourceManager().GetObject("barchart_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap12() {
        object obj = GetResourceManager().GetObject("bricks_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap13() {
        object obj = GetResourceManager().GetObject("bugs_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap14() {
        object obj = GetResourceManager().GetObject("cancel_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap15() {
        object obj = GetResourceManager().GetObject("cancel2_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap16() {
        object obj = GetResourceManager().GetObject("camera_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap17() {
        object obj = GetResourceManager().GetObject("cd_dvd_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap18() {
        object obj = GetResourceManager().GetObject("cd_table_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap19() {
        object obj = GetResourceManager().GetObject("chart_disk_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap20() {
        object obj = GetResourceManager().GetObject("clearall_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap21() {
        object obj = GetResourceManager().GetObject("clearfilter_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap22() {
        object obj = GetResourceManager().GetObject("close2_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap23() {
        object obj = GetResourceManager().GetObject("coins_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static byte[] GetBytes() {
        object obj = GetResourceManager().GetObject("connectionstring", resourceCulture);
        return ((byte[])(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap24() {
        object obj = GetResourceManager().GetObject("customer_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap25() {
        object obj = GetResourceManager().GetObject("delete2_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap26() {
        object obj = GetResourceManager().GetObject("disk_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap27() {
        object obj = GetResourceManager().GetObject("disk_save_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap28() {
        object obj = GetResourceManager().GetObject("edit_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap29() {
        object obj = GetResourceManager().GetObject("envelope_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap30() {
        object obj = GetResourceManager().GetObject("excel_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap31() {
        object obj = GetResourceManager().GetObject("export_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap32() {
        object obj = GetResourceManager().GetObject("find_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap33() {
        object obj = GetResourceManager().GetObject("folder_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap34() {
        object obj = GetResourceManager().GetObject("hufftree2", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap35() {
        object obj = GetResourceManager().GetObject("hufftree3", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap36() {
        object obj = GetResourceManager().GetObject("hufftree4", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap37() {
        object obj = GetResourceManager().GetObject("hufftree5", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap38() {
        object obj = GetResourceManager().GetObject("hufftree6", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap39() {
        object obj = GetResourceManager().GetObject("hufftree7", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap40() {
        object obj = GetResourceManager().GetObject("hufftree8", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap41() {
        object obj = GetResourceManager().GetObject("hufftree9", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Icon GetIcon() {
        object obj = GetResourceManager().GetObject("EditorIcon", resourceCulture);
        return ((global::System.Drawing.Icon)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap42() {
        object obj = GetResourceManager().GetObject("images_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap43() {
        object obj = GetResourceManager().GetObject("info_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap44() {
        object obj = GetResourceManager().GetObject("message_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap45() {
        object obj = GetResourceManager().GetObject("message2_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap46() {
        object obj = GetResourceManager().GetObject("new2_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap47() {
        object obj = GetResourceManager().GetObject("notebook_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap48() {
        object obj = GetResourceManager().GetObject("open_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap49() {
        object obj = GetResourceManager().GetObject("page_edit_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap50() {
        object obj = GetResourceManager().GetObject("page_excel_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap51() {
        object obj = GetResourceManager().GetObject("page_white_text_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap52() {
        object obj = GetResourceManager().GetObject("phone_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap53() {
        object obj = GetResourceManager().GetObject("pkg_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static string GetText() {
        return GetResourceManager().GetString("Template", resourceCulture);
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap54() {
        object obj = GetResourceManager().GetObject("preview_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap55() {
        object obj = GetResourceManager().GetObject("print_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap56() {
        object obj = GetResourceManager().GetObject("saveall_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap57() {
        object obj = GetResourceManager().GetObject("setup_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap58() {
        object obj = GetResourceManager().GetObject("showPageMargins_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap59() {
        object obj = GetResourceManager().GetObject("showProps2_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap60() {
        object obj = GetResourceManager().GetObject("textbox_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap61() {
        object obj = GetResourceManager().GetObject("vcard_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap62() {
        object obj = GetResourceManager().GetObject("watermark_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap63() {
        object obj = GetResourceManager().GetObject("window_edit_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap64() {
        object obj = GetResourceManager().GetObject("bitmap64", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap65() {
        object obj = GetResourceManager().GetObject("bitmap65", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap66() {
        object obj = GetResourceManager().GetObject("bitmap66", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap67() {
        object obj = GetResourceManager().GetObject("bitmap67", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap68() {
        object obj = GetResourceManager().GetObject("bitmap68", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap69() {
        object obj = GetResourceManager().GetObject("bitmap69", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap70() {
        object obj = GetResourceManager().GetObject("bitmap70", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap71() {
        object obj = GetResourceManager().GetObject("bitmap71", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap72() {
        object obj = GetResourceManager().GetObject("bitmap72", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap73() {
        object obj = GetResourceManager().GetObject("bitmap73", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap74() {
        object obj = GetResourceManager().GetObject("bitmap74", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap75() {
        object obj = GetResourceManager().GetObject("bitmap75", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap76() {
        object obj = GetResourceManager().GetObject("bitmap76", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap77() {
        object obj = GetResourceManager().GetObject("bitmap77", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap78() {
        object obj = GetResourceManager().GetObject("bitmap78", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap79() {
        object obj = GetResourceManager().GetObject("bitmap79", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap80() {
        object obj = GetResourceManager().GetObject("bitmap80", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBitmap81() {
        object obj = GetResourceManager().GetObject("bitmap81", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
}
