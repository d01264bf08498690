namespace OPENwebRadio.Properties {
    /// <summary>
    ///   Klasa zasobu wi¹zania o silnym typie s³u¿¹ca m.in. do wyszukiwania komunikatów tekstowych.
    /// </summary>
    // Automatycznie wygenerowane przez narzêdzie StronglyTypedResourceBuilder
    // klasa za pomoc¹ narzêdzia takiego jak ResGen lub Visual Studio.
    // Aby dodaæ lub usun¹æ element, nale¿y zmodyfikowaæ plik. ResX, a nastêpnie ponownie uruchomiæ ResGen
    // z opcj¹ /str lub ponownie generuj¹c projekt w programie Visual Studio.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Zwraca buforowany egzemplarz ResourceManager u¿ywany przez tê klasê.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("OPENwebRadio.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Zastêpuje bie¿¹c¹ w¹tkow¹ w³aœciwoœæ CurrentUICulture bie¿¹cego w¹tku
        ///   przypisuj¹c j¹ wszystkim przypadkom wyszukiwania
        ///   zasobów wi¹zania o silnym typie, za pomoc¹ tej klasy zasobu.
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
    }
}
