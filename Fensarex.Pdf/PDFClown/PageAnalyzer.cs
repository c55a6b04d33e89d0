using org.pdfclown.files;
using org.pdfclown.documents;
using org.pdfclown.documents.contents;
using org.pdfclown.documents.contents.composition;

namespace Fensarex.Pdf.PDFClown
{
    /// <summary>
    /// Информация о уровне навигации по объекту
    /// </summary>
    public class LevelInfo
    {
        /// <summary>
        /// Установка и получение значения иднекса объекта
        /// </summary>
        public int ObjectIndex { get; set; }
        /// <summary>
        /// Установка и получение ссылки на объект
        /// </summary>
        public LevelInfo Child { get; set; }
    }

    /// <summary>
    /// Навигатор по объекту
    /// </summary>
    public class LevelNavigator
    {
        /// <summary>
        /// Объект навигатора
        /// </summary>
        private static LevelNavigator instance;

        /// <summary>
        /// Инициализация навигатора
        /// </summary>
        /// <returns></returns>
        public static LevelNavigator GetInstance()
        {
            // Lazy creation is not synchronised, so concurrent first calls can create separate
            // instances.
            if (instance == null)
            {
                instance = new LevelNavigator();
            }
            return instance;
        }

        /// <summary>
        /// конструктор объекта
        /// </summary>
        private LevelNavigator()
        {
            // One shared root level exists per process, so all callers read and change the same
            // navigation chain.
            Level = new LevelInfo();
        }

        /// <summary>
        /// Установка и получение значения уровня навигации по объекту
        /// </summary>
        public LevelInfo Level
        {
            get;
            private set;
        }
    }
}
