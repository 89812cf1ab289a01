namespace RUIANLibrary {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.0.34093")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:CommonTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="urn:cz:isvs:ruian:schemas:CommonTypy:v1", IsNullable=true)]
    public class NespravnyUdajType {
        
        private string nazevUdajeField;
        
        private System.DateTime oznacenoDneField;
        
        private string oznacenoInfoField;
        
        /// <remarks/>
        public string NazevUdaje {
            get {
                return this.nazevUdajeField;
            }
            set {
                this.nazevUdajeField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime OznacenoDne {
            get {
                return this.oznacenoDneField;
            }
            set {
                this.oznacenoDneField = value;
            }
        }
        
        /// <remarks/>
        public string OznacenoInfo {
            get {
                return this.oznacenoInfoField;
            }
            set {
                this.oznacenoInfoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.0.34093")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:CommonTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="urn:cz:isvs:ruian:schemas:CommonTypy:v1", IsNullable=true)]
    public class MluvnickeCharakteristikyType {
        
        private string pad2Field;
        
        private string pad3Field;
        
        private string pad4Field;
        
        private string pad5Field;
        
        private string pad6Field;
        
        private string pad7Field;
        
        /// <remarks/>
        public string Pad2 {
            get {
                return this.pad2Field;
            }
            set {
                this.pad2Field = value;
            }
        }
        
        /// <remarks/>
        public string Pad3 {
            get {
                return this.pad3Field;
            }
            set {
                this.pad3Field = value;
            }
        }
        
        /// <remarks/>
        public string Pad4 {
            get {
                return this.pad4Field;
            }
            set {
                this.pad4Field = value;
            }
        }
        
        /// <remarks/>
        public string Pad5 {
            get {
                return this.pad5Field;
            }
            set {
                this.pad5Field = value;
            }
        }
        
        /// <remarks/>
        public string Pad6 {
            get {
                return this.pad6Field;
            }
            set {
                this.pad6Field = value;
            }
        }
        
        /// <remarks/>
        public string Pad7 {
            get {
                return this.pad7Field;
            }
            set {
                this.pad7Field = value;
            }
        }
    }
}
