namespace VelviVan.Properties
{
    /// <summary>
    /// The program's images (blank placeholders) and multicast settings, read from Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("VelviVan.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Close { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Close"); } }
        internal static global::System.Drawing.Bitmap DefaultPhone { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("DefaultPhone"); } }
        internal static global::System.Drawing.Bitmap Export_Hover { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Export_Hover"); } }
        internal static global::System.Drawing.Bitmap Import_Hover { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Import_Hover"); } }
        internal static global::System.Drawing.Bitmap Main { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Main"); } }
        internal static global::System.Drawing.Bitmap Perwarning { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Perwarning"); } }
        internal static global::System.Drawing.Bitmap PhoneInfo { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("PhoneInfo"); } }
        internal static global::System.Drawing.Bitmap Phone_Hover { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Phone_Hover"); } }
        internal static global::System.Drawing.Bitmap SolidLine { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("SolidLine"); } }
        internal static global::System.Drawing.Bitmap app { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("app"); } }
        internal static global::System.Drawing.Bitmap app_error { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("app_error"); } }
        internal static global::System.Drawing.Bitmap app_over { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("app_over"); } }
        internal static global::System.Drawing.Bitmap btn { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("btn"); } }
        internal static global::System.Drawing.Bitmap btn_chick { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("btn_chick"); } }
        internal static global::System.Drawing.Bitmap btn_hover { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("btn_hover"); } }
        internal static global::System.Drawing.Bitmap btnbbs_mouse { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("btnbbs_mouse"); } }
        internal static global::System.Drawing.Bitmap close_bj { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("close_bj"); } }
        internal static global::System.Drawing.Bitmap close_btn { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("close_btn"); } }
        internal static global::System.Drawing.Bitmap close_btn_hover { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("close_btn_hover"); } }
        internal static global::System.Drawing.Bitmap close_close_btn { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("close_close_btn"); } }
        internal static global::System.Drawing.Bitmap close_close_btn_hover { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("close_close_btn_hover"); } }
        internal static global::System.Drawing.Bitmap conn_driver { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("conn_driver"); } }
        internal static global::System.Drawing.Bitmap conn_driver_download { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("conn_driver_download"); } }
        internal static global::System.Drawing.Bitmap conn_pc { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("conn_pc"); } }
        internal static global::System.Drawing.Bitmap conn_phone { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("conn_phone"); } }
        internal static global::System.Drawing.Bitmap conn_wait { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("conn_wait"); } }
        internal static global::System.Drawing.Bitmap export_bg { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("export_bg"); } }
        internal static global::System.Drawing.Bitmap export_btn { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("export_btn"); } }
        internal static global::System.Drawing.Bitmap export_btn_click { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("export_btn_click"); } }
        internal static global::System.Drawing.Bitmap export_btn_enable { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("export_btn_enable"); } }
        internal static global::System.Drawing.Bitmap export_btn_hover { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("export_btn_hover"); } }
        internal static global::System.Drawing.Bitmap file { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("file"); } }
        internal static global::System.Drawing.Bitmap file_btn { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("file_btn"); } }
        internal static global::System.Drawing.Bitmap file_btn_click { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("file_btn_click"); } }
        internal static global::System.Drawing.Bitmap file_btn_hover { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("file_btn_hover"); } }
        internal static global::System.Drawing.Bitmap file_error { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("file_error"); } }
        internal static global::System.Drawing.Bitmap file_over { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("file_over"); } }
        internal static global::System.Drawing.Bitmap import_bg { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("import_bg"); } }
        internal static global::System.Drawing.Bitmap import_btn { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("import_btn"); } }
        internal static global::System.Drawing.Bitmap import_btn_click { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("import_btn_click"); } }
        internal static global::System.Drawing.Bitmap import_btn_enable { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("import_btn_enable"); } }
        internal static global::System.Drawing.Bitmap import_btn_hover { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("import_btn_hover"); } }
        internal static global::System.Drawing.Bitmap music { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("music"); } }
        internal static global::System.Drawing.Bitmap music_error { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("music_error"); } }
        internal static global::System.Drawing.Bitmap music_over { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("music_over"); } }
        internal static global::System.Drawing.Bitmap phone_change { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("phone_change"); } }
        internal static global::System.Drawing.Bitmap phone_change_click { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("phone_change_click"); } }
        internal static global::System.Drawing.Bitmap phone_change_hover { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("phone_change_hover"); } }
        internal static global::System.Drawing.Bitmap phone_conn { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("phone_conn"); } }
        internal static global::System.Drawing.Bitmap phone_start_screen { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("phone_start_screen"); } }
        internal static global::System.Drawing.Bitmap phone_start_screen_click { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("phone_start_screen_click"); } }
        internal static global::System.Drawing.Bitmap phone_start_screen_hover { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("phone_start_screen_hover"); } }
        internal static global::System.Drawing.Bitmap phone_volume { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("phone_volume"); } }
        internal static global::System.Drawing.Bitmap photo { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("photo"); } }
        internal static global::System.Drawing.Bitmap photo_error { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("photo_error"); } }
        internal static global::System.Drawing.Bitmap photo_over { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("photo_over"); } }
        internal static global::System.Drawing.Bitmap progress_bar { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("progress_bar"); } }
        internal static global::System.Drawing.Bitmap progress_bj { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("progress_bj"); } }
        internal static global::System.Drawing.Bitmap report_close { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("report_close"); } }
        internal static global::System.Drawing.Bitmap report_close_click { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("report_close_click"); } }
        internal static global::System.Drawing.Bitmap report_close_hover { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("report_close_hover"); } }
        internal static global::System.Drawing.Bitmap sd_volume { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("sd_volume"); } }
        internal static global::System.Drawing.Bitmap taskbar_close { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("taskbar_close"); } }
        internal static global::System.Drawing.Bitmap taskbar_close_mouse { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("taskbar_close_mouse"); } }
        internal static global::System.Drawing.Bitmap taskbar_min { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("taskbar_min"); } }
        internal static global::System.Drawing.Bitmap taskbar_min_mouse { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("taskbar_min_mouse"); } }
        internal static global::System.Drawing.Bitmap update_progress { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("update_progress"); } }
        internal static global::System.Drawing.Bitmap update_progress_bg { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("update_progress_bg"); } }
        internal static global::System.Drawing.Bitmap update_top { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("update_top"); } }
        internal static global::System.Drawing.Bitmap usb_conn { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("usb_conn"); } }
        internal static global::System.Drawing.Bitmap video { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("video"); } }
        internal static global::System.Drawing.Bitmap video_error { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("video_error"); } }
        internal static global::System.Drawing.Bitmap video_over { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("video_over"); } }
        internal static global::System.Drawing.Bitmap volume { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("volume"); } }
        internal static global::System.Drawing.Bitmap wifi_conn { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("wifi_conn"); } }

        internal static string MulticastSendIP { get { return ResourceManager.GetString("MulticastSendIP"); } }
        internal static string MulticastSendPort { get { return ResourceManager.GetString("MulticastSendPort"); } }
        internal static string MulticastReceivePort { get { return ResourceManager.GetString("MulticastReceivePort"); } }
    }
}
