/*
 * Root of the Site.config XML. Each section starts as a default instance, so a section missing
 * from the file keeps its defaults.
 */
using System.Xml.Serialization;

namespace EvreTix.Components
{
    [XmlRoot("SiteConfig")]
    public class SiteConfigInfo
    {
        public SiteInfo SiteInfo = new SiteInfo();
        public SiteOption SiteOption = new SiteOption();
        public UserConfig UserConfig = new UserConfig();
        public MailConfig MailConfig = new MailConfig();
        public IPLockConfig IPLockConfig = new IPLockConfig();
    }
}
