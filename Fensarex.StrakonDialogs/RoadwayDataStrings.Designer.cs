namespace Fensarex.StrakonDialogs {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class RoadwayDataStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RoadwayDataStrings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fensarex.StrakonDialogs.RoadwayDataStrings", typeof(RoadwayDataStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Добавить дугу.
        /// </summary>
        internal static string ArcAdd {
            get {
                return ResourceManager.GetString("ArcAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Добавить клотоиду.
        /// </summary>
        internal static string ClothoidAdd {
            get {
                return ResourceManager.GetString("ClothoidAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удалить первую строку.
        /// </summary>
        internal static string DeleteFirstRow {
            get {
                return ResourceManager.GetString("DeleteFirstRow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удалить последнюю строку.
        /// </summary>
        internal static string DeleteLastRow {
            get {
                return ResourceManager.GetString("DeleteLastRow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Все файлы (*.*)|*.*.
        /// </summary>
        internal static string Filter_AllFiles {
            get {
                return ResourceManager.GetString("Filter_AllFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Файлы данных 2.1 (*.DA2)|*.DA2.
        /// </summary>
        internal static string Filter_DA_21 {
            get {
                return ResourceManager.GetString("Filter_DA_21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Файлы данных 4.0 (*.DA4)|*.DA4.
        /// </summary>
        internal static string Filter_DA_40 {
            get {
                return ResourceManager.GetString("Filter_DA_40", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Файлы данных 4.0+5.0 (*.DA4;*.DA5)|*.DA4;*.DA5.
        /// </summary>
        internal static string Filter_DA_40_50 {
            get {
                return ResourceManager.GetString("Filter_DA_40_50", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Файлы данных 5.0 (*.DA5)|*.DA5.
        /// </summary>
        internal static string Filter_DA_50 {
            get {
                return ResourceManager.GetString("Filter_DA_50", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Добавить элемент градиента.
        /// </summary>
        internal static string GradientElementAdd {
            get {
                return ResourceManager.GetString("GradientElementAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В дугу входят точки, полученные линейной интерполяцией.
        /// </summary>
        internal static string GradientError1 {
            get {
                return ResourceManager.GetString("GradientError1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В дугу попадают концы двух смежных элементов градиента.
        /// </summary>
        internal static string GradientError2 {
            get {
                return ResourceManager.GetString("GradientError2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Смежные элементы градиента касаются дуги разными концами.
        /// </summary>
        internal static string GradientError3 {
            get {
                return ResourceManager.GetString("GradientError3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Смежные элементы градиента касаются дуги одинаковыми концами.
        /// </summary>
        internal static string GradientError4 {
            get {
                return ResourceManager.GetString("GradientError4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В дугу входит начальная, конечная, или одна из внутренних точек предыдущего или последующего элемента градиента.
        /// </summary>
        internal static string GradientError5 {
            get {
                return ResourceManager.GetString("GradientError5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Смежные элементы градиента касаются дуги параллельными линиями.
        /// </summary>
        internal static string GradientError6 {
            get {
                return ResourceManager.GetString("GradientError6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Переход не входит в оси.
        /// </summary>
        internal static string GradientWarning1 {
            get {
                return ResourceManager.GetString("GradientWarning1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выберите источник данных.
        /// </summary>
        internal static string LoadDataFromFile {
            get {
                return ResourceManager.GetString("LoadDataFromFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Прямая не является касательной к дуге.
        /// </summary>
        internal static string RoadwayError1 {
            get {
                return ResourceManager.GetString("RoadwayError1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Прямые, входящие в клотоиду, не являются касательными к дуге.
        /// </summary>
        internal static string RoadwayError2 {
            get {
                return ResourceManager.GetString("RoadwayError2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на После клотоиды начинается та же дуга.
        /// </summary>
        internal static string RoadwayError3 {
            get {
                return ResourceManager.GetString("RoadwayError3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Прямые, входящие в клотоиду, должны быть параллельны.
        /// </summary>
        internal static string RoadwayError4 {
            get {
                return ResourceManager.GetString("RoadwayError4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Слишком короткая первая или последняя прямая для построения клотоид.
        /// </summary>
        internal static string RoadwayError5 {
            get {
                return ResourceManager.GetString("RoadwayError5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Параметр вписывания имеет недопустимое нулевое значение.
        /// </summary>
        internal static string RoadwayError6 {
            get {
                return ResourceManager.GetString("RoadwayError6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Переход не входит в трассу.
        /// </summary>
        internal static string RoadwayWarning1 {
            get {
                return ResourceManager.GetString("RoadwayWarning1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В таблице присутствуют строки с ошибками. Исправьте или удалите их, иначе восстановление этих строк будет невозможно..
        /// </summary>
        internal static string RowHasErrors {
            get {
                return ResourceManager.GetString("RowHasErrors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сохранить данные в файл.
        /// </summary>
        internal static string SaveDataToFile {
            get {
                return ResourceManager.GetString("SaveDataToFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на На этой КП одновременно определены км + пк и Ось X.
        /// </summary>
        internal static string StationPlaneSettingsError1 {
            get {
                return ResourceManager.GetString("StationPlaneSettingsError1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на На этой КП одновременно определены км + пк и Ось Z.
        /// </summary>
        internal static string StationPlaneSettingsError2 {
            get {
                return ResourceManager.GetString("StationPlaneSettingsError2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на На этой КП одновременно определены км + пк, Ось X и Ось Z.
        /// </summary>
        internal static string StationPlaneSettingsError3 {
            get {
                return ResourceManager.GetString("StationPlaneSettingsError3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на На этой КП не определено ни одно из следующих свойств: км + пк, Ось X, Ось Z.
        /// </summary>
        internal static string StationPlaneSettingsError4 {
            get {
                return ResourceManager.GetString("StationPlaneSettingsError4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на На этой КП не определены оси X и Y.
        /// </summary>
        internal static string StationPlaneSettingsError5 {
            get {
                return ResourceManager.GetString("StationPlaneSettingsError5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на На этой КП не определены оси Y и Z.
        /// </summary>
        internal static string StationPlaneSettingsError6 {
            get {
                return ResourceManager.GetString("StationPlaneSettingsError6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Добавить прямую.
        /// </summary>
        internal static string StraightLineAdd {
            get {
                return ResourceManager.GetString("StraightLineAdd", resourceCulture);
            }
        }
    }
}
