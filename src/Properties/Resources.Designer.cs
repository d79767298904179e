namespace SeldaNor.Properties {
    /// <summary>
    ///   Classe di risorse fortemente tipizzata per la ricerca di stringhe localizzate e così via.
    /// </summary>
    // Questa classe è stata generata automaticamente dalla classe StronglyTypedResourceBuilder.
    // tramite uno strumento quale ResGen o Visual Studio.
    // Per aggiungere o rimuovere un membro, modificare il file con estensione ResX e quindi rieseguire ResGen
    // con l'opzione /str oppure ricompilare il progetto VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Restituisce l'istanza di ResourceManager nella cache utilizzata da questa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SeldaNor.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Esegue l'override della proprietà CurrentUICulture del thread corrente per tutte le
        ///   ricerche di risorse eseguite utilizzando questa classe di risorse fortemente tipizzata.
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
        ///   Cerca una risorsa bitmap di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap data {
            get {
                object obj = ResourceManager.GetObject("data", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa bitmap di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap lancetta {
            get {
                object obj = ResourceManager.GetObject("lancetta", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa bitmap di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap minuti {
            get {
                object obj = ResourceManager.GetObject("minuti", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa bitmap di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap minuti_acceso {
            get {
                object obj = ResourceManager.GetObject("minuti_acceso", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa bitmap di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ora {
            get {
                object obj = ResourceManager.GetObject("ora", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa bitmap di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ora_acceso {
            get {
                object obj = ResourceManager.GetObject("ora_acceso", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa bitmap di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap perno_grande {
            get {
                object obj = ResourceManager.GetObject("perno_grande", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa bitmap di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap perno_grande_acceso {
            get {
                object obj = ResourceManager.GetObject("perno_grande_acceso", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa bitmap di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap perno_piccolo {
            get {
                object obj = ResourceManager.GetObject("perno_piccolo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa bitmap di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap perno_piccolo_acceso {
            get {
                object obj = ResourceManager.GetObject("perno_piccolo_acceso", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa bitmap di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap piccoli_secondi {
            get {
                object obj = ResourceManager.GetObject("piccoli_secondi", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa bitmap di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap piccoli_secondi_acceso {
            get {
                object obj = ResourceManager.GetObject("piccoli_secondi_acceso", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa bitmap di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap quadrante {
            get {
                object obj = ResourceManager.GetObject("quadrante", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa bitmap di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap quadrante_acceso {
            get {
                object obj = ResourceManager.GetObject("quadrante_acceso", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa bitmap di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap quadrante_bg {
            get {
                object obj = ResourceManager.GetObject("quadrante_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa bitmap di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap quadrante_completo {
            get {
                object obj = ResourceManager.GetObject("quadrante_completo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa bitmap di tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap quadrante_completo_acceso {
            get {
                object obj = ResourceManager.GetObject("quadrante_completo_acceso", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
