namespace RUIANLibrary {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute("CastObce", Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1", IsNullable=false)]
    public class CastObceType {
        
        private System.Nullable<int> kodField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:CastObceIntTypy:v1")]
        public System.Nullable<int> Kod {
            get {
                if ((this.kodField.HasValue == true)) {
                    return this.kodField.Value;
                }
                else {
                    return null;
                }
            }
            set {
                this.kodField = value;
            }
        }
    }
}
