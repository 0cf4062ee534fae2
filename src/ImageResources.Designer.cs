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
    
    internal static global::System.Drawing.Bitmap GetAccept_16x16() {
        object obj = GetResourceManager().GetObject("accept_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetAccept2_16x16() {
        object obj = GetResourceManager().GetObject("accept2_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetArrowBlueDown_16x16() {
        object obj = GetResourceManager().GetObject("arrow_blue_down_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetArrowBlueLeft_16x16() {
        object obj = GetResourceManager().GetObject("arrow_blue_left_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetArrowBlueRight_16x16() {
        object obj = GetResourceManager().GetObject("arrow_blue_right_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetArrowBlueUp_16x16() {
        object obj = GetResourceManager().GetObject("arrow_blue_up_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetArrowGreenDown_16x16() {
        object obj = GetResourceManager().GetObject("arrow_green_down_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetArrowGreenLeft_16x16() {
        object obj = GetResourceManager().GetObject("arrow_green_left_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetArrowGreenRight_16x16() {
        object obj = GetResourceManager().GetObject("arrow_green_right_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetArrowGreenUp_16x16() {
        object obj = GetResourceManager().GetObject("arrow_green_up_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBarchart_16x16() {
        object obj = GetResourceManager().GetObject("barchart_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBricks_16x16() {
        object obj = GetResourceManager().GetObject("bricks_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetBugs_16x16() {
        object obj = GetResourceManager().GetObject("bugs_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetCancel_16x16() {
        object obj = GetResourceManager().GetObject("cancel_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetCancel2_16x16() {
        object obj = GetResourceManager().GetObject("cancel2_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetCamera_16x16() {
        object obj = GetResourceManager().GetObject("camera_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetCdDvd_16x16() {
        object obj = GetResourceManager().GetObject("cd_dvd_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetCdTable_16x16() {
        object obj = GetResourceManager().GetObject("cd_table_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetChartDisk_16x16() {
        object obj = GetResourceManager().GetObject("chart_disk_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetClearall_16x16() {
        object obj = GetResourceManager().GetObject("clearall_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetClearfilter_16x16() {
        object obj = GetResourceManager().GetObject("clearfilter_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetClose2_16x16() {
        object obj = GetResourceManager().GetObject("close2_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetCoins_16x16() {
        object obj = GetResourceManager().GetObject("coins_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static byte[] GetBytes() {
        object obj = GetResourceManager().GetObject("connectionstring", resourceCulture);
        return ((byte[])(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetCustomer_16x16() {
        object obj = GetResourceManager().GetObject("customer_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetDelete2_16x16() {
        object obj = GetResourceManager().GetObject("delete2_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetDisk_16x16() {
        object obj = GetResourceManager().GetObject("disk_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetDiskSave_16x16() {
        object obj = GetResourceManager().GetObject("disk_save_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetEdit_16x16() {
        object obj = GetResourceManager().GetObject("edit_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetEnvelope_16x16() {
        object obj = GetResourceManager().GetObject("envelope_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetExcel_16x16() {
        object obj = GetResourceManager().GetObject("excel_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetExport_16x16() {
        object obj = GetResourceManager().GetObject("export_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetFind_16x16() {
        object obj = GetResourceManager().GetObject("find_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetFolder_16x16() {
        object obj = GetResourceManager().GetObject("folder_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetHufftree2() {
        object obj = GetResourceManager().GetObject("hufftree2", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetHufftree3() {
        object obj = GetResourceManager().GetObject("hufftree3", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetHufftree4() {
        object obj = GetResourceManager().GetObject("hufftree4", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetHufftree5() {
        object obj = GetResourceManager().GetObject("hufftree5", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetHufftree6() {
        object obj = GetResourceManager().GetObject("hufftree6", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetHufftree7() {
        object obj = GetResourceManager().GetObject("hufftree7", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetHufftree8() {
        object obj = GetResourceManager().GetObject("hufftree8", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetHufftree9() {
        object obj = GetResourceManager().GetObject("hufftree9", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Icon GetEditorIcon() {
        object obj = GetResourceManager().GetObject("EditorIcon", resourceCulture);
        return ((global::System.Drawing.Icon)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetImages_16x16() {
        object obj = GetResourceManager().GetObject("images_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetInfo_16x16() {
        object obj = GetResourceManager().GetObject("info_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetMessage_16x16() {
        object obj = GetResourceManager().GetObject("message_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetMessage2_16x16() {
        object obj = GetResourceManager().GetObject("message2_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetNew2_16x16() {
        object obj = GetResourceManager().GetObject("new2_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetNotebook_16x16() {
        object obj = GetResourceManager().GetObject("notebook_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetOpen_16x16() {
        object obj = GetResourceManager().GetObject("open_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetPageEdit_16x16() {
        object obj = GetResourceManager().GetObject("page_edit_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetPageExcel_16x16() {
        object obj = GetResourceManager().GetObject("page_excel_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetPageWhiteText_16x16() {
        object obj = GetResourceManager().GetObject("page_white_text_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetPhone_16x16() {
        object obj = GetResourceManager().GetObject("phone_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetPkg_16x16() {
        object obj = GetResourceManager().GetObject("pkg_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static string GetTemplate() {
        return GetResourceManager().GetString("Template", resourceCulture);
    }
    
    internal static global::System.Drawing.Bitmap GetPreview_16x16() {
        object obj = GetResourceManager().GetObject("preview_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetPrint_16x16() {
        object obj = GetResourceManager().GetObject("print_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetSaveall_16x16() {
        object obj = GetResourceManager().GetObject("saveall_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetSetup_16x16() {
        object obj = GetResourceManager().GetObject("setup_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetShowPageMargins_16x16() {
        object obj = GetResourceManager().GetObject("showPageMargins_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetShowProps2_16x16() {
        object obj = GetResourceManager().GetObject("showProps2_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetTextbox_16x16() {
        object obj = GetResourceManager().GetObject("textbox_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetVcard_16x16() {
        object obj = GetResourceManager().GetObject("vcard_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetWatermark_16x16() {
        object obj = GetResourceManager().GetObject("watermark_16x16", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    
    internal static global::System.Drawing.Bitmap GetWindowEdit_16x16() {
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
