using Fensarex.Pdf.Base;
using System.Collections.Generic;

namespace Fensarex.Pdf.DataExchangeModels
{
    /// <summary>
    ///  Интерфейс для взаимодействия графических вычислительных процессов с дополнительной
    ///  графической библиотекой для вывода в стандартные документы
    /// </summary>
    public interface IObjectsContainer
    {
        /// <summary>
        /// The index is zero-based, and 0 is the default.
        /// </summary>
        PdfGroup[] GetPdfLayers(int pageIndex = 0);

        /// <summary>
        /// Returns the data objects on the given layers of the page.
        /// </summary>
        List<BasicDataObject> GetObjects(string[] layerNames, int pageIndex = 0);

        int GetUserUnit(int pageIndex = 0);

        /// <summary>
        /// Добавление нового слоя (группы) и включение этого слоя на последнюю страницу созданного (передаваемого
        /// в графическую библиотеку) PDF-документа
        /// </summary>
        void AddLayerToCurrentPage(string name, string caption);

        /// <summary>
        /// Добавление новой группы (слоя) на последнюю страницу PDF-документа. Если параметр
        /// isOff = true, то данная группа созданна в состоянии ВЫКЛЮЧЕН
        /// </summary>
        void AddLayerToCurrentPage(string name, string caption, bool isOff);

        /// <summary>
        /// Вывод объекта данных на PDF и последней страницы PDF-Документа (созданного)
        /// (передаваемого в библиотеку через указатель) 
        /// </summary>
        void PutContentElementToCurrentPage(BasicDataObject dataObject, string layerName, double scaleFactor = 1.0);

        /// <summary>
        /// Добавление на последнюю страницу PDF-документа коллекцию данных
        /// </summary>
        /// <typeparam name="T">Тип данных</typeparam>
        /// <param name="range">коллекция данных одного типа</param>
        /// <param name="layerName">имя слоя, в котором нужно сохранить данные на странице</param>
        void PutContentElementsRangeToCurrentPage<T>(IList<T> range, string layerName, double scaleFactor = 1.0) where T : BasicDataObject;
    }
}
