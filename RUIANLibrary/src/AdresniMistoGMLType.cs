namespace RUIANLibrary {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute("AdresniMisto", Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1", IsNullable=false)]
    public class AdresniMistoGMLType : AbstractFeatureType {
        
        private System.Nullable<int> kodField;
        
        private System.Nullable<bool> nespravnyField;
        
        private System.Nullable<int> cisloDomovniField;
        
        private System.Nullable<int> cisloOrientacniField;
        
        private string cisloOrientacniPismenoField;
        
        private System.Nullable<int> pscField;
        
        private StavebniObjektType stavebniObjektField;
        
        private UliceType uliceField;
        
        private System.Nullable<System.DateTime> platiOdField;
        
        private System.Nullable<long> idTransakceField;
        
        private System.Nullable<long> globalniIdNavrhuZmenyField;
        
        private GeometrieAdresniMistoType geometrieField;
        
        private System.Collections.Generic.List<NespravnyUdajType> nespravneUdajeField;
        
        private static System.Xml.Serialization.XmlSerializer serializer;
        
        public AdresniMistoGMLType() {
            this.nespravneUdajeField = new System.Collections.Generic.List<NespravnyUdajType>();
            this.geometrieField = new GeometrieAdresniMistoType();
            this.uliceField = new UliceType();
            this.stavebniObjektField = new StavebniObjektType();
        }


        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:AdrMistoIntTypy:v1")]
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


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KodSpecified {
            get {
                return this.kodField.HasValue;
            }
            set {
                if ((value == false)) {
                    this.kodField = default(System.Nullable<int>);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:AdrMistoIntTypy:v1")]
        public bool Nespravny {
            get {
                if ((this.nespravnyField.HasValue == true)) {
                    return this.nespravnyField.Value;
                }
                else {
                    return false;
                }
            }
            set {
                this.nespravnyField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NespravnySpecified {
            get {
                return this.nespravnyField.HasValue;
            }
            set {
                if ((value == false)) {
                    this.nespravnyField = default(System.Nullable<bool>);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:AdrMistoIntTypy:v1")]
        public System.Nullable<int> CisloDomovni {
            get {
                if ((this.cisloDomovniField.HasValue == true)) {
                    return this.cisloDomovniField.Value;
                }
                else {
                    return null;
                }
            }
            set {
                this.cisloDomovniField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CisloDomovniSpecified {
            get {
                return this.cisloDomovniField.HasValue;
            }
            set {
                if ((value == false)) {
                    this.cisloDomovniField = default(System.Nullable<int>);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:AdrMistoIntTypy:v1")]
        public System.Nullable<int> CisloOrientacni {
            get {
                if ((this.cisloOrientacniField.HasValue == true)) {
                    return this.cisloOrientacniField.Value;
                }
                else {
                    return null;
                }
            }
            set {
                this.cisloOrientacniField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CisloOrientacniSpecified {
            get {
                return this.cisloOrientacniField.HasValue;
            }
            set {
                if ((value == false)) {
                    this.cisloOrientacniField = default(System.Nullable<int>);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:AdrMistoIntTypy:v1")]
        public string CisloOrientacniPismeno {
            get {
                return this.cisloOrientacniPismenoField;
            }
            set {
                this.cisloOrientacniPismenoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:AdrMistoIntTypy:v1")]
        public System.Nullable<int> Psc {
            get {
                if ((this.pscField.HasValue == true)) {
                    return this.pscField.Value;
                }
                else {
                    return null;
                }
            }
            set {
                this.pscField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PscSpecified {
            get {
                return this.pscField.HasValue;
            }
            set {
                if ((value == false)) {
                    this.pscField = default(System.Nullable<int>);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:AdrMistoIntTypy:v1")]
        public StavebniObjektType StavebniObjekt {
            get {
                return this.stavebniObjektField;
            }
            set {
                this.stavebniObjektField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:AdrMistoIntTypy:v1")]
        public UliceType Ulice {
            get {
                return this.uliceField;
            }
            set {
                this.uliceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:AdrMistoIntTypy:v1")]
        public System.DateTime PlatiOd {
            get {
                if ((this.platiOdField.HasValue == true)) {
                    return this.platiOdField.Value;
                }
                else {
                    return default(System.DateTime);
                }
            }
            set {
                this.platiOdField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PlatiOdSpecified {
            get {
                return this.platiOdField.HasValue;
            }
            set {
                if ((value == false)) {
                    this.platiOdField = default(System.Nullable<System.DateTime>);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:AdrMistoIntTypy:v1")]
        public System.Nullable<long> IdTransakce {
            get {
                if ((this.idTransakceField.HasValue == true)) {
                    return this.idTransakceField.Value;
                }
                else {
                    return null;
                }
            }
            set {
                this.idTransakceField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdTransakceSpecified {
            get {
                return this.idTransakceField.HasValue;
            }
            set {
                if ((value == false)) {
                    this.idTransakceField = default(System.Nullable<long>);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:AdrMistoIntTypy:v1")]
        public System.Nullable<long> GlobalniIdNavrhuZmeny {
            get {
                if ((this.globalniIdNavrhuZmenyField.HasValue == true)) {
                    return this.globalniIdNavrhuZmenyField.Value;
                }
                else {
                    return null;
                }
            }
            set {
                this.globalniIdNavrhuZmenyField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GlobalniIdNavrhuZmenySpecified {
            get {
                return this.globalniIdNavrhuZmenyField.HasValue;
            }
            set {
                if ((value == false)) {
                    this.globalniIdNavrhuZmenyField = default(System.Nullable<long>);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:AdrMistoIntTypy:v1")]
        public GeometrieAdresniMistoType Geometrie {
            get {
                return this.geometrieField;
            }
            set {
                this.geometrieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="urn:cz:isvs:ruian:schemas:AdrMistoIntTypy:v1")]
        [System.Xml.Serialization.XmlArrayItemAttribute("NespravnyUdaj", Namespace="urn:cz:isvs:ruian:schemas:CommonTypy:v1", IsNullable=false)]
        public System.Collections.Generic.List<NespravnyUdajType> NespravneUdaje {
            get {
                return this.nespravneUdajeField;
            }
            set {
                this.nespravneUdajeField = value;
            }
        }
        
        private static System.Xml.Serialization.XmlSerializer Serializer {
            get {
                if ((serializer == null)) {
                    serializer = new System.Xml.Serialization.XmlSerializer(typeof(AdresniMistoGMLType));
                }
                return serializer;
            }
        }
        
        public virtual string Serialize() {
            using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream()) {
                Serializer.Serialize(memoryStream, this);
                memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
                using (System.IO.StreamReader streamReader = new System.IO.StreamReader(memoryStream)) {
                    return streamReader.ReadToEnd();
                }
            }
        }
        
        public static bool Deserialize(string xml, out AdresniMistoGMLType obj, out System.Exception exception) {
            exception = null;
            obj = null;
            try {
                obj = Deserialize(xml);
                return true;
            }
            catch (System.Exception ex) {
                exception = ex;
                return false;
            }
        }
        
        public static bool Deserialize(string xml, out AdresniMistoGMLType obj) {
            System.Exception exception = null;
            return Deserialize(xml, out obj, out exception);
        }
        
        public static AdresniMistoGMLType Deserialize(string xml) {
            using (System.IO.StringReader stringReader = new System.IO.StringReader(xml)) {
                return ((AdresniMistoGMLType)(Serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
        }
        
        public static AdresniMistoGMLType Deserialize(System.IO.Stream s) {
            return ((AdresniMistoGMLType)(Serializer.Deserialize(s)));
        }
        
        public virtual bool SaveToFile(string fileName, out System.Exception exception) {
            exception = null;
            try {
                this.SaveToFile(fileName);
                return true;
            }
            catch (System.Exception ex) {
                exception = ex;
                return false;
            }
        }
        
        public virtual void SaveToFile(string fileName) {
            string xmlString = this.Serialize();
            System.IO.FileInfo xmlFile = new System.IO.FileInfo(fileName);
            using (System.IO.StreamWriter streamWriter = xmlFile.CreateText()) {
                streamWriter.WriteLine(xmlString);
            }
        }
        
        public static bool LoadFromFile(string fileName, out AdresniMistoGMLType obj, out System.Exception exception) {
            exception = null;
            obj = null;
            try {
                obj = LoadFromFile(fileName);
                return true;
            }
            catch (System.Exception ex) {
                exception = ex;
                return false;
            }
        }
        
        public static bool LoadFromFile(string fileName, out AdresniMistoGMLType obj) {
            System.Exception exception = null;
            return LoadFromFile(fileName, out obj, out exception);
        }
        
        public static AdresniMistoGMLType LoadFromFile(string fileName) {
            string xmlString;
            using (System.IO.FileStream file = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read)) {
                using (System.IO.StreamReader streamReader = new System.IO.StreamReader(file)) {
                    xmlString = streamReader.ReadToEnd();
                }
            }
            return Deserialize(xmlString);
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:AdrMistoIntTypy:v1")]
    public class DefinicniBodAdmType {
        
        private PointPropertyType adresniBodField;
        
        private PointPropertyType zachrankaField;
        
        private PointPropertyType hasiciField;
        
        private static System.Xml.Serialization.XmlSerializer serializer;
        
        /// <remarks/>
        public PointPropertyType AdresniBod {
            get {
                return this.adresniBodField;
            }
            set {
                this.adresniBodField = value;
            }
        }
        
        /// <remarks/>
        public PointPropertyType Zachranka {
            get {
                return this.zachrankaField;
            }
            set {
                this.zachrankaField = value;
            }
        }
        
        /// <remarks/>
        public PointPropertyType Hasici {
            get {
                return this.hasiciField;
            }
            set {
                this.hasiciField = value;
            }
        }
        
        private static System.Xml.Serialization.XmlSerializer Serializer {
            get {
                if ((serializer == null)) {
                    serializer = new System.Xml.Serialization.XmlSerializer(typeof(DefinicniBodAdmType));
                }
                return serializer;
            }
        }
        
        public virtual string Serialize() {
            using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream()) {
                Serializer.Serialize(memoryStream, this);
                memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
                using (System.IO.StreamReader streamReader = new System.IO.StreamReader(memoryStream)) {
                    return streamReader.ReadToEnd();
                }
            }
        }
        
        public static bool Deserialize(string xml, out DefinicniBodAdmType obj, out System.Exception exception) {
            exception = null;
            obj = null;
            try {
                obj = Deserialize(xml);
                return true;
            }
            catch (System.Exception ex) {
                exception = ex;
                return false;
            }
        }
        
        public static bool Deserialize(string xml, out DefinicniBodAdmType obj) {
            System.Exception exception = null;
            return Deserialize(xml, out obj, out exception);
        }
        
        public static DefinicniBodAdmType Deserialize(string xml) {
            using (System.IO.StringReader stringReader = new System.IO.StringReader(xml)) {
                return ((DefinicniBodAdmType)(Serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
        }
        
        public static DefinicniBodAdmType Deserialize(System.IO.Stream s) {
            return ((DefinicniBodAdmType)(Serializer.Deserialize(s)));
        }
        
        public virtual bool SaveToFile(string fileName, out System.Exception exception) {
            exception = null;
            try {
                this.SaveToFile(fileName);
                return true;
            }
            catch (System.Exception ex) {
                exception = ex;
                return false;
            }
        }
        
        public virtual void SaveToFile(string fileName) {
            string xmlString = this.Serialize();
            System.IO.FileInfo xmlFile = new System.IO.FileInfo(fileName);
            using (System.IO.StreamWriter streamWriter = xmlFile.CreateText()) {
                streamWriter.WriteLine(xmlString);
            }
        }
        
        public static bool LoadFromFile(string fileName, out DefinicniBodAdmType obj, out System.Exception exception) {
            exception = null;
            obj = null;
            try {
                obj = LoadFromFile(fileName);
                return true;
            }
            catch (System.Exception ex) {
                exception = ex;
                return false;
            }
        }
        
        public static bool LoadFromFile(string fileName, out DefinicniBodAdmType obj) {
            System.Exception exception = null;
            return LoadFromFile(fileName, out obj, out exception);
        }
        
        public static DefinicniBodAdmType LoadFromFile(string fileName) {
            string xmlString;
            using (System.IO.FileStream file = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read)) {
                using (System.IO.StreamReader streamReader = new System.IO.StreamReader(file)) {
                    xmlString = streamReader.ReadToEnd();
                }
            }
            return Deserialize(xmlString);
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:AdrMistoIntTypy:v1")]
    public class GeometrieAdresniMistoType {
        
        private DefinicniBodAdmType definicniBodField;
        
        private static System.Xml.Serialization.XmlSerializer serializer;
        
        public GeometrieAdresniMistoType() {
            this.definicniBodField = new DefinicniBodAdmType();
        }
        
        /// <remarks/>
        public DefinicniBodAdmType DefinicniBod {
            get {
                return this.definicniBodField;
            }
            set {
                this.definicniBodField = value;
            }
        }
        
        private static System.Xml.Serialization.XmlSerializer Serializer {
            get {
                if ((serializer == null)) {
                    serializer = new System.Xml.Serialization.XmlSerializer(typeof(GeometrieAdresniMistoType));
                }
                return serializer;
            }
        }
        
        public virtual string Serialize() {
            using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream()) {
                Serializer.Serialize(memoryStream, this);
                memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
                using (System.IO.StreamReader streamReader = new System.IO.StreamReader(memoryStream)) {
                    return streamReader.ReadToEnd();
                }
            }
        }
        
        public static bool Deserialize(string xml, out GeometrieAdresniMistoType obj, out System.Exception exception) {
            exception = null;
            obj = null;
            try {
                obj = Deserialize(xml);
                return true;
            }
            catch (System.Exception ex) {
                exception = ex;
                return false;
            }
        }
        
        public static bool Deserialize(string xml, out GeometrieAdresniMistoType obj) {
            System.Exception exception = null;
            return Deserialize(xml, out obj, out exception);
        }
        
        public static GeometrieAdresniMistoType Deserialize(string xml) {
            using (System.IO.StringReader stringReader = new System.IO.StringReader(xml)) {
                return ((GeometrieAdresniMistoType)(Serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
        }
        
        public static GeometrieAdresniMistoType Deserialize(System.IO.Stream s) {
            return ((GeometrieAdresniMistoType)(Serializer.Deserialize(s)));
        }
        
        public virtual bool SaveToFile(string fileName, out System.Exception exception) {
            exception = null;
            try {
                this.SaveToFile(fileName);
                return true;
            }
            catch (System.Exception ex) {
                exception = ex;
                return false;
            }
        }
        
        public virtual void SaveToFile(string fileName) {
            string xmlString = this.Serialize();
            System.IO.FileInfo xmlFile = new System.IO.FileInfo(fileName);
            using (System.IO.StreamWriter streamWriter = xmlFile.CreateText()) {
                streamWriter.WriteLine(xmlString);
            }
        }
        
        public static bool LoadFromFile(string fileName, out GeometrieAdresniMistoType obj, out System.Exception exception) {
            exception = null;
            obj = null;
            try {
                obj = LoadFromFile(fileName);
                return true;
            }
            catch (System.Exception ex) {
                exception = ex;
                return false;
            }
        }
        
        public static bool LoadFromFile(string fileName, out GeometrieAdresniMistoType obj) {
            System.Exception exception = null;
            return LoadFromFile(fileName, out obj, out exception);
        }
        
        public static GeometrieAdresniMistoType LoadFromFile(string fileName) {
            string xmlString;
            using (System.IO.FileStream file = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read)) {
                using (System.IO.StreamReader streamReader = new System.IO.StreamReader(file)) {
                    xmlString = streamReader.ReadToEnd();
                }
            }
            return Deserialize(xmlString);
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ZpusobOchranyPozemkuType {
        
        private System.Nullable<long> idParcelaField;
        
        private int kodField;
        
        private int typOchranyKodField;
        
        private long idTransakceField;
        
        private long rizeniIdField;
        
        private bool rizeniIdFieldSpecified;
        
        /// <remarks/>
        public System.Nullable<long> ParcelaId {
            get {
                if ((this.idParcelaField.HasValue == true)) {
                    return this.idParcelaField.Value;
                }
                else {
                    return null;
                }
            }
            set {
                this.idParcelaField = value;
            }
        }
        
        /// <remarks/>
        public int Kod {
            get {
                return this.kodField;
            }
            set {
                this.kodField = value;
            }
        }
        
        /// <remarks/>
        public int TypOchranyKod {
            get {
                return this.typOchranyKodField;
            }
            set {
                this.typOchranyKodField = value;
            }
        }
        
        /// <remarks/>
        public long IdTransakce {
            get {
                return this.idTransakceField;
            }
            set {
                this.idTransakceField = value;
            }
        }
        
        /// <remarks/>
        public long RizeniId {
            get {
                return this.rizeniIdField;
            }
            set {
                this.rizeniIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RizeniIdSpecified {
            get {
                return this.rizeniIdFieldSpecified;
            }
            set {
                this.rizeniIdFieldSpecified = value;
            }
        }
    }
}
