namespace RUIANLibrary {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.0.34093")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:CommonTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="urn:cz:isvs:ruian:schemas:CommonTypy:v1", IsNullable=false)]
    public enum TypPrvkuType {
        
        /// <remarks/>
        ST,
        
        /// <remarks/>
        RS,
        
        /// <remarks/>
        KR,
        
        /// <remarks/>
        VC,
        
        /// <remarks/>
        OK,
        
        /// <remarks/>
        OP,
        
        /// <remarks/>
        PU,
        
        /// <remarks/>
        OB,
        
        /// <remarks/>
        SP,
        
        /// <remarks/>
        MP,
        
        /// <remarks/>
        MC,
        
        /// <remarks/>
        CO,
        
        /// <remarks/>
        KU,
        
        /// <remarks/>
        ZJ,
        
        /// <remarks/>
        UL,
        
        /// <remarks/>
        PA,
        
        /// <remarks/>
        SO,
        
        /// <remarks/>
        AD,
        
        /// <remarks/>
        PO,
        
        /// <remarks/>
        VO,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.0.34093")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:CommonTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="urn:cz:isvs:ruian:schemas:CommonTypy:v1", IsNullable=false)]
    public enum TypVymennehoFormatuType {
        
        /// <remarks/>
        ST_UZSZ,
        
        /// <remarks/>
        ST_UZHZ,
        
        /// <remarks/>
        ST_UKSG,
        
        /// <remarks/>
        ST_UKSH,
        
        /// <remarks/>
        ST_UKSO,
        
        /// <remarks/>
        OB_UZSZ,
        
        /// <remarks/>
        OB_UZHZ,
        
        /// <remarks/>
        OB_UKSH,
        
        /// <remarks/>
        ST_ZZSZ,
        
        /// <remarks/>
        ST_ZZHZ,
        
        /// <remarks/>
        ST_ZKSG,
        
        /// <remarks/>
        ST_ZKSH,
        
        /// <remarks/>
        ST_ZKSO,
        
        /// <remarks/>
        ST_UCIS,
        
        /// <remarks/>
        ST_ZCIS,
        
        /// <remarks/>
        ST_UVOH,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.0.34093")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:CommonTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="urn:cz:isvs:ruian:schemas:CommonTypy:v1", IsNullable=false)]
    public enum TypZaznamuSouboruType {
        
        /// <remarks/>
        Historie,
        
        /// <remarks/>
        Platne,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.0.34093")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:CommonTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="urn:cz:isvs:ruian:schemas:CommonTypy:v1", IsNullable=false)]
    public enum TypZmenyNespravnostiType {
        
        /// <remarks/>
        DELETE,
        
        /// <remarks/>
        INSERT,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.0.34093")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:CommonTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="urn:cz:isvs:ruian:schemas:CommonTypy:v1", IsNullable=false)]
    public enum TypZmenyPrvkuType {
        
        /// <remarks/>
        INSERT,
        
        /// <remarks/>
        UPDATE,
        
        /// <remarks/>
        DELETE,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.0.34093")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:CommonTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="urn:cz:isvs:ruian:schemas:CommonTypy:v1", IsNullable=false)]
    public enum ZmenaAtributuADType {
        
        /// <remarks/>
        CISLO_DOMOVNI,
        
        /// <remarks/>
        CISLO_OR_PISMENO,
        
        /// <remarks/>
        KOD_CO,
        
        /// <remarks/>
        KOD_MOP,
        
        /// <remarks/>
        KOD_OB,
        
        /// <remarks/>
        KOD_SO,
        
        /// <remarks/>
        KOD_UL,
        
        /// <remarks/>
        NAZEV_CO,
        
        /// <remarks/>
        NAZEV_MOP,
        
        /// <remarks/>
        NAZEV_OB,
        
        /// <remarks/>
        NAZEV_UL,
        
        /// <remarks/>
        PSC,
        
        /// <remarks/>
        TYP_CISLO_DOMOVNI,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.0.34093")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:CommonTypy:v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="urn:cz:isvs:ruian:schemas:CommonTypy:v1", IsNullable=false)]
    public enum ZmenaAtributuType {
        
        /// <remarks/>
        CISLO_DOMOVNI,
        
        /// <remarks/>
        CISLO_OR_PISMENO,
        
        /// <remarks/>
        NAZEV,
        
        /// <remarks/>
        PSC,
        
        /// <remarks/>
        TYP_CISLO_DOMOVNI,
        
        /// <remarks/>
        STAT_KOD,
        
        /// <remarks/>
        REGSOUDR_KOD,
        
        /// <remarks/>
        KRAJ_1960_KOD,
        
        /// <remarks/>
        VUSC_KOD,
        
        /// <remarks/>
        OKRES_KOD,
        
        /// <remarks/>
        ORP_KOD,
        
        /// <remarks/>
        POU_KOD,
        
        /// <remarks/>
        OBEC_KOD,
        
        /// <remarks/>
        SPRAVOBV_KOD,
        
        /// <remarks/>
        MOP_KOD,
        
        /// <remarks/>
        MOMC_KOD,
        
        /// <remarks/>
        COBCE_KOD,
        
        /// <remarks/>
        KATUZ_KOD,
        
        /// <remarks/>
        ULICE_KOD,
        
        /// <remarks/>
        IDENTIFIKACNI_PARCELA_ID,
        
        /// <remarks/>
        STAVOBJ_KOD,
        
        /// <remarks/>
        TEA,
        
        /// <remarks/>
        ZMENA_GRAFIKY,
        
        /// <remarks/>
        SPRAVNI_OBEC_KOD,
        
        /// <remarks/>
        SPRAVNI_MOMC_KOD,
        
        /// <remarks/>
        DRUH_POZEMKU_KOD,
        
        /// <remarks/>
        VYMERA_PARCELY,
        
        /// <remarks/>
        CISLO_DOMOVNI_HODNOTA,
        
        /// <remarks/>
        BONIT_DIL,
        
        /// <remarks/>
        ZPUSOB_OCHRANY,
        
        /// <remarks/>
        VO_KOD,
    }
}
