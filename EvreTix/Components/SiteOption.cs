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
    }
}
