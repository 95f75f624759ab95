namespace EvreTix.Components
{
    public class SiteOption
    {
        /// <summary>"1" 时记录程序异常日志</summary>
        public string OpenLog = "0";
        /// <summary>日志保留天数，更早的日志被清除</summary>
        public int LogKeepDays = 30;
        public string FlexKey = "";
        /// <summary>上传文件夹的网址（以 / 开头，不以 / 结尾）</summary>
        public string UploadDir = "/UploadFiles";
        /// <summary>上传视频的大小上限（KB）</summary>
        public int UploadMdaMaxSize = 10240;
        /// <summary>允许上传的视频扩展名，以 | 分隔</summary>
        public string UploadMdaExts = "flv|mp4";
        /// <summary>模板文件夹的网址（以 / 开头）</summary>
        public string TemplateDir = "/Template";
        /// <summary>后台管理文件夹（不以 / 开头），如 manage</summary>
        public string ManageDir = "manage";
        /// <summary>敏感词，以 | 分隔；DataSecurity.ProcessSen 把它们换成 *</summary>
        public string Sensitivity = "";
    }
}
