namespace RUIANLibrary {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Base of the exchange-format features (gml:AbstractFeature).
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public abstract class AbstractFeatureType {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:ruian:schemas:StavObjIntTypy:v1")]
    public class StupenGeneralizaceType {
    }
    
    /// <summary>
    /// gml:pos - one coordinate pair as text.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class DirectPositionType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text { get; set; }
    }
    
    /// <summary>
    /// gml:posList - coordinate pairs as text.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class DirectPositionListType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class PointType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("pos")]
        public DirectPositionType Item { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class PointPropertyType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.opengis.net/gml/3.2")]
        public PointType Point { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.opengis.net/gml/3.2")]
        public MultiPointType MultiPoint { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class PointArrayPropertyType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Point")]
        public System.Collections.Generic.List<PointType> Point { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class MultiPointType {
        
        /// <remarks/>
        public PointArrayPropertyType pointMembers { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class LineStringType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("posList", typeof(DirectPositionListType))]
        public System.Collections.Generic.List<object> Items { get; set; }
    }
    
    /// <summary>
    /// gml:ArcString; a gml:Circle arrives renamed to ArcString (RuianXML), so the interpolation
    /// defaults to the three-point arc the format fixes for both.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class ArcStringType {
        
        public ArcStringType() {
            this.interpolation = Geo.CurveInterpolationType.circularArc3Points;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("posList", typeof(DirectPositionListType))]
        public System.Collections.Generic.List<object> Items { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public Geo.CurveInterpolationType interpolation { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class CircleType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("posList", typeof(DirectPositionListType))]
        public System.Collections.Generic.List<object> Items { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class CurveSegmentArrayPropertyType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ArcString")]
        public System.Collections.Generic.List<ArcStringType> Items { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class CurveType {
        
        /// <remarks/>
        public CurveSegmentArrayPropertyType segments { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class CurvePropertyType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LineString", typeof(LineStringType))]
        [System.Xml.Serialization.XmlElementAttribute("Curve", typeof(CurveType))]
        public object Item { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class LinearRingType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("posList", typeof(DirectPositionListType))]
        public System.Collections.Generic.List<object> Items { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class RingType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("curveMember")]
        public System.Collections.Generic.List<CurvePropertyType> curveMember { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class AbstractRingPropertyType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LinearRing", typeof(LinearRingType))]
        [System.Xml.Serialization.XmlElementAttribute("Ring", typeof(RingType))]
        public object Item { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class PolygonType {
        
        /// <remarks/>
        public AbstractRingPropertyType exterior { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("interior")]
        public System.Collections.Generic.List<AbstractRingPropertyType> interior { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class SurfacePropertyType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Polygon", Namespace="http://www.opengis.net/gml/3.2")]
        public PolygonType Item { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class MultiSurfaceType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("surfaceMember")]
        public System.Collections.Generic.List<SurfacePropertyType> surfaceMember { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class MultiSurfacePropertyType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.opengis.net/gml/3.2")]
        public MultiSurfaceType MultiSurface { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class MultiCurveType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("curveMember")]
        public System.Collections.Generic.List<CurvePropertyType> curveMember { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public class MultiCurvePropertyType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.opengis.net/gml/3.2")]
        public MultiCurveType MultiCurve { get; set; }
    }
}

namespace Geo {
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml/3.2")]
    public enum CurveInterpolationType {
        
        /// <remarks/>
        linear,
        
        /// <remarks/>
        circularArc3Points,
    }
}
