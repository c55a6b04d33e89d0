/*
 * Holds one article as a name and number pair, exposed as properties so a grid can bind to
 * ArticleName and ArticleNumber.
 */
namespace Fensarex.StrakonDialogs
{
    public class Article
    {
        private string _articleName;
        private string _articleNumber;

        public string ArticleName
        {
            get { return _articleName; }
            set { _articleName = value; }
        }

        public string ArticleNumber
        {
            get { return _articleNumber; }
            set { _articleNumber = value; }
        }

        /// <summary>
        /// Starts both values as empty strings rather than null.
        /// </summary>
        public Article()
        {
            _articleName = "";
            _articleNumber = "";
        }

        public Article(string article, string articleNumber)
        {
            _articleName = article;
            _articleNumber = articleNumber;
        }
    }
}
