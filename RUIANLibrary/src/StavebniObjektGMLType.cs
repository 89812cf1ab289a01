using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using RUIANLibrary;

namespace RUIANLibrary
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute("StavebniObjekt", Namespace="urn:cz:isvs:ruian:schemas:VymennyFormatTypy:v1", IsNullable=false)]
    public class StavebniObjektGMLType : AbstractFeatureType
    {

        private System.Nullable<int> kodField;

        private System.Nullable<bool> nespravnyField;

        private System.Collections.Generic.List<int> cislaDomovniField;

        private ParcelaType identifikacniParcelaField;

        private System.Nullable<int> typStavebnihoObjektuKodField;

        private CastObceType castObceField;

        private MomcType momcField;

        private System.Nullable<System.DateTime> platiOdField;

        private System.Nullable<long> globalniIdNavrhuZmenyField;

        private System.Nullable<long> idTransakceField;

        private System.Nullable<long> isknBudovaIdField;

        private System.Nullable<System.DateTime> dokonceniField;

        private System.Nullable<int> druhKonstrukceKodField;

        private System.Nullable<int> obestavenyProstorField;

        private System.Nullable<int> pocetBytuField;

        private System.Nullable<int> pocetPodlaziField;

        private System.Nullable<int> podlahovaPlochaField;

        private System.Nullable<int> pripojeniKanalizaceKodField;

        private System.Nullable<int> pripojeniPlynKodField;

        private System.Nullable<int> pripojeniVodovodKodField;

        private System.Nullable<int> vybaveniVytahemKodField;

        private System.Nullable<int> zastavenaPlochaField;

        private System.Nullable<int> zpusobVytapeniKodField;

        private System.Nullable<int> zpusobVyuzitiKodField;

        private ZpusobOchranySeznamType zpusobOchranyField;

        private DetailniTEASeznamType detailniTEAField;

        private GeometrieStavebniObjektType geometrieField;

        private System.Collections.Generic.List<NespravnyUdajType> nespravneUdajeField;
        public StavebniObjektGMLType()
        {
            this.nespravneUdajeField = new System.Collections.Generic.List<NespravnyUdajType>();
            this.geometrieField = new GeometrieStavebniObjektType();
            this.detailniTEAField = new DetailniTEASeznamType();
            this.zpusobOchranyField = new ZpusobOchranySeznamType();
            this.momcField = new MomcType();
            this.castObceField = new CastObceType();
            this.identifikacniParcelaField = new ParcelaType();
            this.cislaDomovniField = new System.Collections.Generic.List<int>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StavObjIntTypy:v1")]
        public System.Nullable<int> Kod
        {
            get
            {
                if ((this.kodField.HasValue == true))
                {
                    return this.kodField.Value;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.kodField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KodSpecified
        {
            get
            {
                return this.kodField.HasValue;
            }
            set
            {
                if ((value == false))
                {
                    this.kodField = null;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StavObjIntTypy:v1")]
        public bool Nespravny
        {
            get
            {
                if ((this.nespravnyField.HasValue == true))
                {
                    return this.nespravnyField.Value;
                }
                else
                {
                    return default(bool);
                }
            }
            set
            {
                this.nespravnyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NespravnySpecified
        {
            get
            {
                return this.nespravnyField.HasValue;
            }
            set
            {
                if ((value == false))
                {
                    this.nespravnyField = null;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="urn:cz:isvs:ruian:schemas:StavObjIntTypy:v1")]
        [System.Xml.Serialization.XmlArrayItemAttribute("CisloDomovni", Namespace="urn:cz:isvs:ruian:schemas:CommonTypy:v1", IsNullable=false)]
        public System.Collections.Generic.List<int> CislaDomovni
        {
            get
            {
                return this.cislaDomovniField;
            }
            set
            {
                this.cislaDomovniField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StavObjIntTypy:v1")]
        public ParcelaType IdentifikacniParcela
        {
            get
            {
                return this.identifikacniParcelaField;
            }
            set
            {
                this.identifikacniParcelaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StavObjIntTypy:v1")]
        public System.Nullable<int> TypStavebnihoObjektuKod
        {
            get
            {
                if ((this.typStavebnihoObjektuKodField.HasValue == true))
                {
                    return this.typStavebnihoObjektuKodField.Value;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.typStavebnihoObjektuKodField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypStavebnihoObjektuKodSpecified
        {
            get
            {
                return this.typStavebnihoObjektuKodField.HasValue;
            }
            set
            {
                if ((value == false))
                {
                    this.typStavebnihoObjektuKodField = null;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StavObjIntTypy:v1")]
        public CastObceType CastObce
        {
            get
            {
                return this.castObceField;
            }
            set
            {
                this.castObceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StavObjIntTypy:v1")]
        public MomcType Momc
        {
            get
            {
                return this.momcField;
            }
            set
            {
                this.momcField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StavObjIntTypy:v1")]
        public System.DateTime PlatiOd
        {
            get
            {
                if ((this.platiOdField.HasValue == true))
                {
                    return this.platiOdField.Value;
                }
                else
                {
                    return default(System.DateTime);
                }
            }
            set
            {
                this.platiOdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PlatiOdSpecified
        {
            get
            {
                return this.platiOdField.HasValue;
            }
            set
            {
                if ((value == false))
                {
                    this.platiOdField = null;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StavObjIntTypy:v1")]
        public System.Nullable<long> GlobalniIdNavrhuZmeny
        {
            get
            {
                if ((this.globalniIdNavrhuZmenyField.HasValue == true))
                {
                    return this.globalniIdNavrhuZmenyField.Value;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.globalniIdNavrhuZmenyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GlobalniIdNavrhuZmenySpecified
        {
            get
            {
                return this.globalniIdNavrhuZmenyField.HasValue;
            }
            set {
                if ((value == false))
                {
                    this.globalniIdNavrhuZmenyField = null;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StavObjIntTypy:v1")]
        public System.Nullable<long> IdTransakce
        {
            get
            {
                if ((this.idTransakceField.HasValue == true))
                {
                    return this.idTransakceField.Value;
                }
                else
                {
                    return null;
                }
            }
            set {
                this.idTransakceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdTransakceSpecified {
            get {
                return this.idTransakceField.HasValue;
            }
            set {
                if ((value == false)) {
                    this.idTransakceField = null;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StavObjIntTypy:v1")]
        public System.Nullable<long> IsknBudovaId
        {
            get
            {
                if ((this.isknBudovaIdField.HasValue == true))
                {
                    return this.isknBudovaIdField.Value;
                }
                else
                {
                    return null;
                }
            }
            set {
                this.isknBudovaIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsknBudovaIdSpecified {
            get {
                return this.isknBudovaIdField.HasValue;
            }
            set {
                if ((value == false)) {
                    this.isknBudovaIdField = null;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StavObjIntTypy:v1")]
        public System.DateTime Dokonceni
        {
            get
            {
                if ((this.dokonceniField.HasValue == true))
                {
                    return this.dokonceniField.Value;
                }
                else
                {
                    return default(System.DateTime);
                }
            }
            set {
                this.dokonceniField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DokonceniSpecified {
            get {
                return this.dokonceniField.HasValue;
            }
            set {
                if ((value == false)) {
                    this.dokonceniField = null;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StavObjIntTypy:v1")]
        public System.Nullable<int> DruhKonstrukceKod
        {
            get
            {
                if ((this.druhKonstrukceKodField.HasValue == true))
                {
                    return this.druhKonstrukceKodField.Value;
                }
                else
                {
                    return null;
                }
            }
            set {
                this.druhKonstrukceKodField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DruhKonstrukceKodSpecified {
            get {
                return this.druhKonstrukceKodField.HasValue;
            }
            set {
                if ((value == false)) {
                    this.druhKonstrukceKodField = null;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StavObjIntTypy:v1")]
        public System.Nullable<int> ObestavenyProstor
        {
            get
            {
                if ((this.obestavenyProstorField.HasValue == true))
                {
                    return this.obestavenyProstorField.Value;
                }
                else
                {
                    return null;
                }
            }
            set {
                this.obestavenyProstorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ObestavenyProstorSpecified {
            get {
                return this.obestavenyProstorField.HasValue;
            }
            set {
                if ((value == false)) {
                    this.obestavenyProstorField = null;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StavObjIntTypy:v1")]
        public System.Nullable<int> PocetBytu
        {
            get
            {
                if ((this.pocetBytuField.HasValue == true))
                {
                    return this.pocetBytuField.Value;
                }
                else
                {
                    return null;
                }
            }
            set {
                this.pocetBytuField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PocetBytuSpecified {
            get {
                return this.pocetBytuField.HasValue;
            }
            set {
                if ((value == false)) {
                    this.pocetBytuField = null;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StavObjIntTypy:v1")]
        public System.Nullable<int> PocetPodlazi
        {
            get
            {
                if ((this.pocetPodlaziField.HasValue == true))
                {
                    return this.pocetPodlaziField.Value;
                }
                else
                {
                    return null;
                }
            }
            set {
                this.pocetPodlaziField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PocetPodlaziSpecified {
            get {
                return this.pocetPodlaziField.HasValue;
            }
            set {
                if ((value == false)) {
                    this.pocetPodlaziField = null;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StavObjIntTypy:v1")]
        public System.Nullable<int> PodlahovaPlocha
        {
            get
            {
                if ((this.podlahovaPlochaField.HasValue == true))
                {
                    return this.podlahovaPlochaField.Value;
                }
                else
                {
                    return null;
                }
            }
            set {
                this.podlahovaPlochaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PodlahovaPlochaSpecified {
            get {
                return this.podlahovaPlochaField.HasValue;
            }
            set {
                if ((value == false)) {
                    this.podlahovaPlochaField = null;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StavObjIntTypy:v1")]
        public System.Nullable<int> PripojeniKanalizaceKod
        {
            get
            {
                if ((this.pripojeniKanalizaceKodField.HasValue == true))
                {
                    return this.pripojeniKanalizaceKodField.Value;
                }
                else
                {
                    return null;
                }
            }
            set {
                this.pripojeniKanalizaceKodField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PripojeniKanalizaceKodSpecified {
            get {
                return this.pripojeniKanalizaceKodField.HasValue;
            }
            set {
                if ((value == false)) {
                    this.pripojeniKanalizaceKodField = null;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StavObjIntTypy:v1")]
        public System.Nullable<int> PripojeniPlynKod
        {
            get
            {
                if ((this.pripojeniPlynKodField.HasValue == true))
                {
                    return this.pripojeniPlynKodField.Value;
                }
                else
                {
                    return null;
                }
            }
            set {
                this.pripojeniPlynKodField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PripojeniPlynKodSpecified {
            get {
                return this.pripojeniPlynKodField.HasValue;
            }
            set {
                if ((value == false)) {
                    this.pripojeniPlynKodField = null;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StavObjIntTypy:v1")]
        public System.Nullable<int> PripojeniVodovodKod
        {
            get
            {
                if ((this.pripojeniVodovodKodField.HasValue == true))
                {
                    return this.pripojeniVodovodKodField.Value;
                }
                else
                {
                    return null;
                }
            }
            set {
                this.pripojeniVodovodKodField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PripojeniVodovodKodSpecified {
            get {
                return this.pripojeniVodovodKodField.HasValue;
            }
            set {
                if ((value == false)) {
                    this.pripojeniVodovodKodField = null;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StavObjIntTypy:v1")]
        public System.Nullable<int> VybaveniVytahemKod
        {
            get
            {
                if ((this.vybaveniVytahemKodField.HasValue == true))
                {
                    return this.vybaveniVytahemKodField.Value;
                }
                else
                {
                    return null;
                }
            }
            set {
                this.vybaveniVytahemKodField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VybaveniVytahemKodSpecified {
            get {
                return this.vybaveniVytahemKodField.HasValue;
            }
            set {
                if ((value == false)) {
                    this.vybaveniVytahemKodField = null;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StavObjIntTypy:v1")]
        public System.Nullable<int> ZastavenaPlocha
        {
            get
            {
                if ((this.zastavenaPlochaField.HasValue == true))
                {
                    return this.zastavenaPlochaField.Value;
                }
                else
                {
                    return null;
                }
            }
            set {
                this.zastavenaPlochaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZastavenaPlochaSpecified {
            get {
                return this.zastavenaPlochaField.HasValue;
            }
            set {
                if ((value == false)) {
                    this.zastavenaPlochaField = null;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StavObjIntTypy:v1")]
        public System.Nullable<int> ZpusobVytapeniKod
        {
            get
            {
                if ((this.zpusobVytapeniKodField.HasValue == true))
                {
                    return this.zpusobVytapeniKodField.Value;
                }
                else
                {
                    return null;
                }
            }
            set {
                this.zpusobVytapeniKodField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZpusobVytapeniKodSpecified {
            get {
                return this.zpusobVytapeniKodField.HasValue;
            }
            set {
                if ((value == false)) {
                    this.zpusobVytapeniKodField = null;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StavObjIntTypy:v1")]
        public System.Nullable<int> ZpusobVyuzitiKod
        {
            get
            {
                if ((this.zpusobVyuzitiKodField.HasValue == true))
                {
                    return this.zpusobVyuzitiKodField.Value;
                }
                else
                {
                    return null;
                }
            }
            set {
                this.zpusobVyuzitiKodField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZpusobVyuzitiKodSpecified {
            get {
                return this.zpusobVyuzitiKodField.HasValue;
            }
            set {
                if ((value == false)) {
                    this.zpusobVyuzitiKodField = null;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ZpusobyOchrany", Namespace="urn:cz:isvs:ruian:schemas:StavObjIntTypy:v1")]
        public ZpusobOchranySeznamType ZpusobyOchrany
        {
            get
            {
                return this.zpusobOchranyField;
            }
            set {
                this.zpusobOchranyField = value;
                if (zpusobOchranyField != null && zpusobOchranyField.ZpusobOchrany.Count > 0)
                {
                    foreach (var item in zpusobOchranyField.ZpusobOchrany)
                    {
                        item.ObjektId = kodField.HasValue ? ((long?)kodField.GetValueOrDefault()) : (long?)null;
                    }
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DetailniTEA", Namespace="urn:cz:isvs:ruian:schemas:StavObjIntTypy:v1")]
        public DetailniTEASeznamType DetailniTEA
        {
            get
            {
                return this.detailniTEAField;
            }
            set {
                this.detailniTEAField = value;
                if (detailniTEAField != null && detailniTEAField.DetailTEA.Count > 0)
                {
                    foreach (var item in detailniTEAField.DetailTEA)
                    {
                        item.ObjektId = kodField.HasValue ? ((long?)kodField.GetValueOrDefault()) : (long?)null;
                    }
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:cz:isvs:ruian:schemas:StavObjIntTypy:v1")]
        public GeometrieStavebniObjektType Geometrie
        {
            get
            {
                return this.geometrieField;
            }
            set {
                this.geometrieField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="urn:cz:isvs:ruian:schemas:StavObjIntTypy:v1")]
        [System.Xml.Serialization.XmlArrayItemAttribute("NespravnyUdaj", Namespace="urn:cz:isvs:ruian:schemas:CommonTypy:v1", IsNullable=false)]
        public System.Collections.Generic.List<NespravnyUdajType> NespravneUdaje
        {
            get
            {
                return this.nespravneUdajeField;
            }
            set {
                this.nespravneUdajeField = value;
            }
        }

        private static System.Xml.Serialization.XmlSerializer serializer = null;

        private static System.Xml.Serialization.XmlSerializer Serializer
        {
            get
            {
                if ((serializer == null))
                {
                    serializer = new System.Xml.Serialization.XmlSerializer(typeof(StavebniObjektGMLType));
                }
                return serializer;
            }
        }
        #region Serialize/Deserialize
        /// <summary>
        /// Serializes current StavebniObjektGMLType object into an XML document
        /// </summary>
        /// <returns>string XML value</returns>
        public virtual string Serialize()
        {
            System.IO.StreamReader streamReader = null;
            System.IO.MemoryStream memoryStream = null;
            try
            {
                memoryStream = new System.IO.MemoryStream();
                Serializer.Serialize(memoryStream, this);
                memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
                streamReader = new System.IO.StreamReader(memoryStream);
                return streamReader.ReadToEnd();
            }
            finally
            {
                if ((streamReader != null))
                {
                    streamReader.Dispose();
                }
                if ((memoryStream != null))
                {
                    memoryStream.Dispose();
                }
            }
        }
        
        /// <summary>
        /// Deserializes workflow markup into an StavebniObjektGMLType object
        /// </summary>
        /// <param name="xml">string workflow markup to deserialize</param>
        /// <param name="obj">Output StavebniObjektGMLType object</param>
        /// <param name="exception">output Exception value if deserialize failed</param>
        /// <returns>true if this XmlSerializer can deserialize the object; otherwise, false</returns>
        public static bool Deserialize(string xml, out StavebniObjektGMLType obj, out System.Exception exception)
        {
            exception = null;
            obj = null;
            try
            {
                obj = Deserialize(xml);
                return true;
            }
            catch (System.Exception ex)
            {
                exception = ex;
                return false;
            }
        }
        
        public static bool Deserialize(string xml, out StavebniObjektGMLType obj)
        {
            System.Exception exception = null;
            return Deserialize(xml, out obj, out exception);
        }
        
        public static StavebniObjektGMLType Deserialize(string xml)
        {
            System.IO.StringReader stringReader = null;
            try
            {
                stringReader = new System.IO.StringReader(xml);
                return ((StavebniObjektGMLType)(Serializer.Deserialize(XmlReader.Create(stringReader))));
            }
            finally
            {
                if ((stringReader != null))
                {
                    stringReader.Dispose();
                }
            }
        }
        
        public static StavebniObjektGMLType Deserialize(System.IO.Stream s)
        {
            return ((StavebniObjektGMLType)(Serializer.Deserialize(s)));
        }
        #endregion
        
        #region Save/Load
        /// <summary>
        /// Serializes current StavebniObjektGMLType object into file
        /// </summary>
        /// <param name="fileName">Name (physical path) of the file to save</param>
        /// <param name="exception">output Exception value if failed</param>
        /// <returns>true if can serialize and save into file; otherwise, false</returns>
        public virtual bool SaveToFile(string fileName, out System.Exception exception)
        {
            exception = null;
            try
            {
                SaveToFile(fileName);
                return true;
            }
            catch (System.Exception e)
            {
                exception = e;
                return false;
            }
        }
        
        public virtual void SaveToFile(string fileName)
        {
            System.IO.StreamWriter streamWriter = null;
            try
            {
                string xmlString = Serialize();
                System.IO.FileInfo xmlFile = new System.IO.FileInfo(fileName);
                streamWriter = xmlFile.CreateText();
                streamWriter.WriteLine(xmlString);
                streamWriter.Close();
            }
            finally
            {
                if ((streamWriter != null))
                {
                    streamWriter.Dispose();
                }
            }
        }
        
        /// <summary>
        /// Deserializes xml markup from file into an StavebniObjektGMLType object
        /// </summary>
        /// <param name="fileName">string xml file to load and deserialize</param>
        /// <param name="obj">Output StavebniObjektGMLType object</param>
        /// <param name="exception">output Exception value if deserialize failed</param>
        /// <returns>true if this XmlSerializer can deserialize the object; otherwise, false</returns>
        public static bool LoadFromFile(string fileName, out StavebniObjektGMLType obj, out System.Exception exception)
        {
            exception = null;
            obj = null;
            try
            {
                obj = LoadFromFile(fileName);
                return true;
            }
            catch (System.Exception ex)
            {
                exception = ex;
                return false;
            }
        }
        
        public static bool LoadFromFile(string fileName, out StavebniObjektGMLType obj)
        {
            System.Exception exception = null;
            return LoadFromFile(fileName, out obj, out exception);
        }
        
        public static StavebniObjektGMLType LoadFromFile(string fileName)
        {
            System.IO.FileStream file = null;
            System.IO.StreamReader sr = null;
            try
            {
                file = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                sr = new System.IO.StreamReader(file);
                string xmlString = sr.ReadToEnd();
                sr.Close();
                file.Close();
                return Deserialize(xmlString);
            }
            finally
            {
                if ((file != null))
                {
                    file.Dispose();
                }
                if ((sr != null))
                {
                    sr.Dispose();
                }
            }
        }
        #endregion
    }
}
