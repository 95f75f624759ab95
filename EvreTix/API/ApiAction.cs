namespace EvreTix.API
{
    /// <summary>整合接口的调用入口；data.config 为 ~/API/pdo.config 的设置。</summary>
    public class ApiAction
    {
        public ApiData data = new ApiData();
    }
}
