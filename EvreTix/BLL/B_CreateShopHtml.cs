/*
 * Provides a shop-label pass whose single method hands the template back untouched.
 */
namespace EvreTix.BLL
{
    /// <summary>商城模板标签</summary>
    public class B_CreateShopHtml
    {
        /// <summary>替换模板中的商城标签；本站的模板与标签表中没有商城标签，模板原样返回</summary>
        public string CreateShopHtml(string template)
        {
            return template;
        }
    }
}
