namespace EvreTix.API
{
    /// <summary>整合接口用到的数据：config 为 ~/API/pdo.config 的设置。</summary>
    public class ApiData
    {
        public ApiConfig config = new ApiConfig("~/API/pdo.config");
    }
}
