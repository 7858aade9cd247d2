/*
 * Defines blog payloads. A full Blog carries content, SEO data and a version, while BlogPreview
 * has the same fields minus content and SEO. Category and image types are defined alongside them.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Blog
{
    public class Blog
    {
        public string id;
        public string userId;
        public string alias;
        public string title;
        public string shortDescription;
        public string content;
        public BlogImage image;
        /// <summary>
        /// categoryId is an int and matches BlogCategory.id.
        /// </summary>
        public int categoryId;
        public int createdAt;
        public SeoInformation seo;
        public int version;
    }
    /// <summary>
    /// Shared by Blog and BlogPreview, with separate cover and preview image values.
    /// </summary>
    public class BlogImage
    {
        public string cover;
        public string preview;
    }
    public class BlogCategory
    {
        public int id;
        public string alias;
        public string name;
        public string color;
        public BlogCategoryImage image;
    }
    /// <summary>
    /// Image set for a category: three web sizes and a phone URL.
    /// </summary>
    public class BlogCategoryImage
    {
        public string webBigImageUrl;
        public string webMediumImageUrl;
        public string webSmallImageUrl;
        public string phoneImageUrl;
    }
    public class BlogPreview
    {
        public string id;
        public string userId;
        public string alias;
        public string title;
        public string shortDescription;
        public BlogImage image;
        public int categoryId;
        public int createdAt;
        public int version;
    }
}
