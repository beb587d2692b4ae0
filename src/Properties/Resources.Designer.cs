namespace HeatExchange.Properties {
    /// <summary>
    ///   Класс ресурса со строгими типами для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс был автоматически создан при помощи StronglyTypedResourceBuilder
    // класс с помощью таких средств, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой VS-проект.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, используемый этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("HeatExchange.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгими типами.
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
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap AddItem {
            get {
                object obj = ResourceManager.GetObject("AddItem", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap AddTableHS {
            get {
                object obj = ResourceManager.GetObject("AddTableHS", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap Angle {
            get {
                object obj = ResourceManager.GetObject("Angle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap AngleWithAgitator {
            get {
                object obj = ResourceManager.GetObject("AngleWithAgitator", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap AnnularTubeBF {
            get {
                object obj = ResourceManager.GetObject("AnnularTubeBF", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap AnnularTubeFF {
            get {
                object obj = ResourceManager.GetObject("AnnularTubeFF", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap Channel {
            get {
                object obj = ResourceManager.GetObject("Channel", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ChannelWithAgitator {
            get {
                object obj = ResourceManager.GetObject("ChannelWithAgitator", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap CoilShellCondensationA {
            get {
                object obj = ResourceManager.GetObject("CoilShellCondensationA", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap CoilShellCondensationB {
            get {
                object obj = ResourceManager.GetObject("CoilShellCondensationB", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap CoilShellForcedMovement {
            get {
                object obj = ResourceManager.GetObject("CoilShellForcedMovement", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap CondensationInHorizontalA {
            get {
                object obj = ResourceManager.GetObject("CondensationInHorizontalA", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap CondensationInHorizontalB {
            get {
                object obj = ResourceManager.GetObject("CondensationInHorizontalB", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap CondensationInVertical {
            get {
                object obj = ResourceManager.GetObject("CondensationInVertical", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap CopyHS {
            get {
                object obj = ResourceManager.GetObject("CopyHS", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap CrossFlowTubeBundleA {
            get {
                object obj = ResourceManager.GetObject("CrossFlowTubeBundleA", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap CrossFlowTubeBundleB {
            get {
                object obj = ResourceManager.GetObject("CrossFlowTubeBundleB", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap CrossFlowTubeBundleC {
            get {
                object obj = ResourceManager.GetObject("CrossFlowTubeBundleC", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap CutHS {
            get {
                object obj = ResourceManager.GetObject("CutHS", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap DeleteHS {
            get {
                object obj = ResourceManager.GetObject("DeleteHS", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap DeleteItem {
            get {
                object obj = ResourceManager.GetObject("DeleteItem", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap DocumentHS {
            get {
                object obj = ResourceManager.GetObject("DocumentHS", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap EditItem {
            get {
                object obj = ResourceManager.GetObject("EditItem", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap EditTableHS {
            get {
                object obj = ResourceManager.GetObject("EditTableHS", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ForcedMovementA {
            get {
                object obj = ResourceManager.GetObject("ForcedMovementA", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ForcedMovementB {
            get {
                object obj = ResourceManager.GetObject("ForcedMovementB", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ForcedMovementC {
            get {
                object obj = ResourceManager.GetObject("ForcedMovementC", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap FormRunHS {
            get {
                object obj = ResourceManager.GetObject("FormRunHS", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap FreeConvectionA {
            get {
                object obj = ResourceManager.GetObject("FreeConvectionA", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap FreeConvectionB {
            get {
                object obj = ResourceManager.GetObject("FreeConvectionB", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap FreeConvectionC {
            get {
                object obj = ResourceManager.GetObject("FreeConvectionC", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap Heat_exchangers_cr {
            get {
                object obj = ResourceManager.GetObject("Heat_exchangers_cr", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Icon.
        /// </summary>
        internal static global::System.Drawing.Icon Icon_1 {
            get {
                object obj = ResourceManager.GetObject("Icon_1", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap InternalCoil {
            get {
                object obj = ResourceManager.GetObject("InternalCoil", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap InternalCoilWithAgitator {
            get {
                object obj = ResourceManager.GetObject("InternalCoilWithAgitator", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap msexcel {
            get {
                object obj = ResourceManager.GetObject("msexcel", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap msword {
            get {
                object obj = ResourceManager.GetObject("msword", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap openHS {
            get {
                object obj = ResourceManager.GetObject("openHS", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap PasteHS {
            get {
                object obj = ResourceManager.GetObject("PasteHS", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap PlateBF {
            get {
                object obj = ResourceManager.GetObject("PlateBF", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap PlateFF {
            get {
                object obj = ResourceManager.GetObject("PlateFF", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap PlateForcedMovement {
            get {
                object obj = ResourceManager.GetObject("PlateForcedMovement", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Heat Exchange Thermodynamic Leader.
        /// </summary>
        internal static string ProgramName {
            get {
                return ResourceManager.GetString("ProgramName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap RefreshDocViewHS {
            get {
                object obj = ResourceManager.GetObject("RefreshDocViewHS", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap saveHS {
            get {
                object obj = ResourceManager.GetObject("saveHS", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap SemiTube {
            get {
                object obj = ResourceManager.GetObject("SemiTube", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap SemiTubeWithAgitator {
            get {
                object obj = ResourceManager.GetObject("SemiTubeWithAgitator", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ShellAndTubeBF {
            get {
                object obj = ResourceManager.GetObject("ShellAndTubeBF", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ShellAndTubeFF {
            get {
                object obj = ResourceManager.GetObject("ShellAndTubeFF", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap Tube {
            get {
                object obj = ResourceManager.GetObject("Tube", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap TubeWithAgitator {
            get {
                object obj = ResourceManager.GetObject("TubeWithAgitator", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap TurbulentMixing {
            get {
                object obj = ResourceManager.GetObject("TurbulentMixing", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap VaporationInTube {
            get {
                object obj = ResourceManager.GetObject("VaporationInTube", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap VaporationOutTubeBundle {
            get {
                object obj = ResourceManager.GetObject("VaporationOutTubeBundle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
