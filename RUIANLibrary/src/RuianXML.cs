/*
 * Parses exchange-format XML files into public lists of typed features, one list per element kind.
 * ReadStat and ReadObec each start with ClearAll and then stream the file through an
 * XmlTextReader. Each recognised feature element is pulled out whole with ReadOuterXml, some
 * element names in that text are rewritten, and the text goes to the matching type's static
 * Deserialize; the result is added to that type's list. Collection elements only produce progress
 * entries in the shared Ruian.log, and each read flushes that log when it ends. Both methods
 * return true once the whole file has been walked and false after logging an exception, and
 * callers read the lists afterwards.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.IO.Compression;

namespace RUIANLibrary
{
    public class RuianXML
    {
        #region Public variables
        /// <summary>
        /// Results of the last ReadStat or ReadObec call, in document order. Each read empties all
        /// eighteen lists first, so a read never adds to the previous file's features. A failed
        /// read leaves in place the features parsed before the error. ReadStat never fills Ulice,
        /// Parcela, StavebniObjekt or AdresniMisto, and ReadObec never fills the lists from Stat
        /// through Pou.
        /// </summary>
        public List<StatGMLType> featuresStat = new List<StatGMLType>();
        public List<RegionSoudrznostiGMLType> featuresRegionSoudrznosti = new List<RegionSoudrznostiGMLType>();
        public List<VuscGMLType> featuresVusc = new List<VuscGMLType>();
        public List<KrajGMLType> featuresKraj = new List<KrajGMLType>();
        public List<OkresGMLType> featuresOkres = new List<OkresGMLType>();
        public List<OrpGMLType> featuresOrp = new List<OrpGMLType>();
        public List<PouGMLType> featuresPou = new List<PouGMLType>();
        public List<ObecGMLType> featuresObec = new List<ObecGMLType>();
        public List<SpravniObvodGMLType> featuresSpravniObvod = new List<SpravniObvodGMLType>();
        public List<MopGMLType> featuresMop = new List<MopGMLType>();
        public List<MomcGMLType> featuresMomc = new List<MomcGMLType>();
        public List<CastObceGMLType> featuresCastObce = new List<CastObceGMLType>();
        public List<KatastralniUzemiGMLType> featuresKatastralniUzemi = new List<KatastralniUzemiGMLType>();
        public List<ZsjGMLType> featuresZsj = new List<ZsjGMLType>();
        public List<UliceGMLType> featuresUlice = new List<UliceGMLType>();
        public List<ParcelaGMLType> featuresParcela = new List<ParcelaGMLType>();
        public List<StavebniObjektGMLType> featuresStavebniObjekt = new List<StavebniObjektGMLType>();
        public List<AdresniMistoGMLType> featuresAdresniMisto = new List<AdresniMistoGMLType>();
        #endregion

        #region Contructors/Destructors
        /// <summary>
        /// Konstruktor.
        /// </summary>
        public RuianXML()
        {
        }
        #endregion

        /// <summary>
        /// Clear all lists.
        /// </summary>
        public void ClearAll()
        {
            // Both readers call this before parsing; callers can also use it to drop the lists'
            // references to parsed objects between files.
            featuresStat.Clear();
            featuresRegionSoudrznosti.Clear();
            featuresVusc.Clear();
            featuresKraj.Clear();
            featuresOkres.Clear();
            featuresOrp.Clear();
            featuresPou.Clear();
            featuresObec.Clear();
            featuresSpravniObvod.Clear();
            featuresMop.Clear();
            featuresMomc.Clear();
            featuresCastObce.Clear();
            featuresKatastralniUzemi.Clear();
            featuresZsj.Clear();
            featuresUlice.Clear();
            featuresParcela.Clear();
            featuresStavebniObjekt.Clear();
            featuresAdresniMisto.Clear();
        }

        /// <summary>
        /// Read XML file containing state until ZSJ
        /// </summary>
        /// <param name="strXMLFilePath">Path to XML file.</param>
        /// <param name="bAll">All or ONLY Obec?</param>
        public bool ReadStat(string strXMLFilePath, bool bAll)
        {
            // Clear all lists.
            ClearAll();
            // bAll only decides whether INFO progress entries are written; every element kind
            // below is parsed either way, and exception messages are logged regardless.
            if (bAll) Ruian.log.WriteToLog(Properties.Resources.STR_READINGDATA, "Stát až ZSJ ->", Log.LOG_TYPE.INFO);

            try
            {
                int counter = 0; // For testing purpose only.
                // The reader moves forward only, so the file is never loaded whole and only one
                // feature element at a time becomes a string. A missing file or malformed markup
                // throws inside the try.
                using (XmlTextReader reader = new XmlTextReader(strXMLFilePath))
                {
                    // Each pass either consumes a whole feature element and continues, or advances
                    // one node with Read; the loop ends when the reader reaches the end of the
                    // file.
                    while (!reader.EOF)
                    {
                        counter++; 
                        // MoveToContent skips whitespace, comments and processing instructions and
                        // reports the node it stops on. End tags, text and any element not named
                        // below fall through to the Read at the bottom, which steps into an
                        // unknown element's children, so features nested inside unlisted wrapper
                        // elements are still found.
                        if (reader.MoveToContent() == System.Xml.XmlNodeType.Element)
                        {
                            // Name is the qualified name as written and Equals compares it
                            // exactly, so matching depends on the file using the vf and gml
                            // prefixes literally. Collection elements such as this one only log;
                            // the Read at the bottom then moves inside them, so their features
                            // come up on the following passes.
                            if (reader.Name.Equals("vf:Staty"))
                            {
                                if (bAll) Ruian.log.WriteToLog(Properties.Resources.STR_READINGDATA, "Staty", Log.LOG_TYPE.INFO);
                            }
                            else if (reader.Name.Equals("vf:Stat"))
                            {
                                // ReadOuterXml returns the element with all its children and
                                // leaves the reader on the node after it. Replace works on the
                                // plain text and renames every occurrence, start and end tags
                                // alike, so a tag named GeneralizovaneHranice5 reaches Deserialize
                                // as Hranice and keeps any prefix it had.
                                string str = reader.ReadOuterXml().Replace("OriginalniHranice", "Hranice").Replace("GeneralizovaneHranice5", "Hranice");
                                StatGMLType st = new StatGMLType();
                                // If Deserialize throws, the catch below ends the whole read; the
                                // features already added stay in their lists.
                                st = StatGMLType.Deserialize(str);
                                featuresStat.Add(st);
                                // continue skips the Read at the bottom. The reader already stands
                                // after this element, and one more Read could step past an
                                // immediately following sibling's start tag into that sibling's
                                // children, losing it.
                                continue;
                            }
                            else if (reader.Name.Equals("vf:RegionySoudrznosti"))
                            {
                                if (bAll) Ruian.log.WriteToLog(Properties.Resources.STR_READINGDATA, "RegionySoudrznosti", Log.LOG_TYPE.INFO);
                            }
                            else if (reader.Name.Equals("vf:RegionSoudrznosti"))
                            {
                                // Same extraction as Stat, with the same two boundary names mapped
                                // to Hranice.
                                string str = reader.ReadOuterXml().Replace("OriginalniHranice", "Hranice").Replace("GeneralizovaneHranice5", "Hranice");
                                RegionSoudrznostiGMLType rs = new RegionSoudrznostiGMLType();
                                rs = RegionSoudrznostiGMLType.Deserialize(str);
                                featuresRegionSoudrznosti.Add(rs);
                                continue;
                            }
                            else if (reader.Name.Equals("vf:Vusc"))
                            {
                                // The same name is used for the collection element and for each
                                // feature, and only a feature carries gml:id. An element without
                                // that attribute, or with it empty, is therefore treated as the
                                // collection: it is logged and Read steps into its children.
                                if (string.IsNullOrEmpty(reader.GetAttribute("gml:id")))
                                {
                                    if (bAll) Ruian.log.WriteToLog(Properties.Resources.STR_READINGDATA, "Vusc", Log.LOG_TYPE.INFO);
                                    // Read and continue, rather than ReadOuterXml, because
                                    // ReadOuterXml would swallow the whole collection as if it
                                    // were one feature.
                                    reader.Read();
                                    continue;
                                }
                                // With gml:id present this is a single feature, extracted whole
                                // like Stat.
                                string str = reader.ReadOuterXml().Replace("OriginalniHranice", "Hranice").Replace("GeneralizovaneHranice5", "Hranice");
                                VuscGMLType vusc = new VuscGMLType();
                                vusc = VuscGMLType.Deserialize(str);
                                featuresVusc.Add(vusc);
                                continue;
                            }
                            else if (reader.Name.Equals("vf:Kraje"))
                            {
                                if (bAll) Ruian.log.WriteToLog(Properties.Resources.STR_READINGDATA, "Kraje", Log.LOG_TYPE.INFO);
                            }
                            else if (reader.Name.Equals("vf:Kraj"))
                            {
                                string str = reader.ReadOuterXml().Replace("OriginalniHranice", "Hranice").Replace("GeneralizovaneHranice5", "Hranice");
                                KrajGMLType kraj = new KrajGMLType();
                                kraj = KrajGMLType.Deserialize(str);
                                featuresKraj.Add(kraj);
                                continue;
                            }
                            else if (reader.Name.Equals("vf:Okresy"))
                            {
                                if (bAll) Ruian.log.WriteToLog(Properties.Resources.STR_READINGDATA, "Okresy", Log.LOG_TYPE.INFO);
                            }
                            else if (reader.Name.Equals("vf:Okres"))
                            {
                                // From Okres on, the generalised name renamed is
                                // GeneralizovaneHranice4; a differently numbered variant keeps its
                                // own name in the text given to Deserialize.
                                string str = reader.ReadOuterXml().Replace("OriginalniHranice", "Hranice").Replace("GeneralizovaneHranice4", "Hranice");
                                OkresGMLType okr = new OkresGMLType();
                                okr = OkresGMLType.Deserialize(str);
                                featuresOkres.Add(okr);
                                continue;
                            }
                            else if (reader.Name.Equals("vf:Orp"))
                            {
                                // Orp, like Pou, Mop and Momc below, uses the gml:id test to tell
                                // the collection element from a feature.
                                if (string.IsNullOrEmpty(reader.GetAttribute("gml:id")))
                                {
                                    if (bAll) Ruian.log.WriteToLog(Properties.Resources.STR_READINGDATA, "Orp", Log.LOG_TYPE.INFO);
                                    reader.Read();
                                    continue;
                                }
                                string str = reader.ReadOuterXml().Replace("OriginalniHranice", "Hranice").Replace("GeneralizovaneHranice4", "Hranice");
                                OrpGMLType orp = new OrpGMLType();
                                orp = OrpGMLType.Deserialize(str);
                                featuresOrp.Add(orp);
                                continue;
                            }
                            else if (reader.Name.Equals("vf:Pou"))
                            {
                                if (string.IsNullOrEmpty(reader.GetAttribute("gml:id")))
                                {
                                    if (bAll) Ruian.log.WriteToLog(Properties.Resources.STR_READINGDATA, "Pou", Log.LOG_TYPE.INFO);
                                    reader.Read();
                                    continue;
                                }
                                string str = reader.ReadOuterXml().Replace("OriginalniHranice", "Hranice").Replace("GeneralizovaneHranice4", "Hranice");
                                PouGMLType pou = new PouGMLType();
                                pou = PouGMLType.Deserialize(str);
                                featuresPou.Add(pou);
                                continue;
                            }
                            else if (reader.Name.Equals("vf:Obce"))
                            {
                                if (bAll) Ruian.log.WriteToLog(Properties.Resources.STR_READINGDATA, "Obce", Log.LOG_TYPE.INFO);
                            }
                            else if (reader.Name.Equals("vf:Obec"))
                            {
                                // Obec, SpravniObvod and CastObce rename GeneralizovaneHranice3
                                // together with OriginalniHranice.
                                string str = reader.ReadOuterXml().Replace("OriginalniHranice", "Hranice").Replace("GeneralizovaneHranice3", "Hranice");
                                ObecGMLType obc = new ObecGMLType();
                                obc = ObecGMLType.Deserialize(str);
                                featuresObec.Add(obc);
                                continue;
                            }
                            else if (reader.Name.Equals("vf:SpravniObvody"))
                            {
                                if (bAll) Ruian.log.WriteToLog(Properties.Resources.STR_READINGDATA, "SpravniObvody", Log.LOG_TYPE.INFO);
                            }
                            else if (reader.Name.Equals("vf:SpravniObvod"))
                            {
                                string str = reader.ReadOuterXml().Replace("OriginalniHranice", "Hranice").Replace("GeneralizovaneHranice3", "Hranice");
                                SpravniObvodGMLType so = new SpravniObvodGMLType();
                                so = SpravniObvodGMLType.Deserialize(str);
                                featuresSpravniObvod.Add(so);
                                continue;
                            }
                            else if (reader.Name.Equals("vf:Mop"))
                            {
                                if (string.IsNullOrEmpty(reader.GetAttribute("gml:id")))
                                {
                                    if (bAll) Ruian.log.WriteToLog(Properties.Resources.STR_READINGDATA, "Mop", Log.LOG_TYPE.INFO);
                                    reader.Read();
                                    continue;
                                }
                                string str = reader.ReadOuterXml().Replace("OriginalniHranice", "Hranice").Replace("GeneralizovaneHranice4", "Hranice");
                                MopGMLType mop = new MopGMLType();
                                mop = MopGMLType.Deserialize(str);
                                featuresMop.Add(mop);
                                continue;
                            }
                            else if (reader.Name.Equals("vf:Momc"))
                            {
                                if (string.IsNullOrEmpty(reader.GetAttribute("gml:id")))
                                {
                                    if (bAll) Ruian.log.WriteToLog(Properties.Resources.STR_READINGDATA, "Momc", Log.LOG_TYPE.INFO);
                                    reader.Read();
                                    continue;
                                }
                                string str = reader.ReadOuterXml().Replace("OriginalniHranice", "Hranice").Replace("GeneralizovaneHranice4", "Hranice");
                                MomcGMLType momc = new MomcGMLType();
                                momc = MomcGMLType.Deserialize(str);
                                featuresMomc.Add(momc);
                                continue;
                            }
                            else if (reader.Name.Equals("vf:CastiObci"))
                            {
                                if (bAll) Ruian.log.WriteToLog(Properties.Resources.STR_READINGDATA, "CastiObci", Log.LOG_TYPE.INFO);
                            }
                            else if (reader.Name.Equals("vf:CastObce"))
                            {
                                string str = reader.ReadOuterXml().Replace("OriginalniHranice", "Hranice").Replace("GeneralizovaneHranice3", "Hranice");
                                CastObceGMLType castobc = new CastObceGMLType();
                                castobc = CastObceGMLType.Deserialize(str);
                                featuresCastObce.Add(castobc);
                                continue;
                            }
                            else if (reader.Name.Equals("vf:KatastralniUzemi"))
                            {
                                if (string.IsNullOrEmpty(reader.GetAttribute("gml:id")))
                                {
                                    if (bAll) Ruian.log.WriteToLog(Properties.Resources.STR_READINGDATA, "KatastralniUzemi", Log.LOG_TYPE.INFO);
                                    reader.Read();
                                    continue;
                                }
                                // Here the renamed generalised variant is GeneralizovaneHranice2.
                                string str = reader.ReadOuterXml().Replace("OriginalniHranice", "Hranice").Replace("GeneralizovaneHranice2", "Hranice");
                                KatastralniUzemiGMLType ku = new KatastralniUzemiGMLType();
                                ku = KatastralniUzemiGMLType.Deserialize(str);
                                featuresKatastralniUzemi.Add(ku);                                
                                continue;
                            }
                            else if (reader.Name.Equals("vf:Zsj"))
                            {
                                if (string.IsNullOrEmpty(reader.GetAttribute("gml:id")))
                                {
                                    if (bAll) Ruian.log.WriteToLog(Properties.Resources.STR_READINGDATA, "Zsj", Log.LOG_TYPE.INFO);
                                    reader.Read();
                                    continue;
                                }
                                // Only OriginalniHranice is renamed for Zsj.
                                string str = reader.ReadOuterXml().Replace("OriginalniHranice", "Hranice");
                                ZsjGMLType zsj = new ZsjGMLType();
                                zsj = ZsjGMLType.Deserialize(str);
                                featuresZsj.Add(zsj);
                                continue;
                            }
                        }
                        // Reached for collection elements, unrecognised elements and every
                        // non-element node; it moves one node forward, descending into children
                        // where there are any.
                        reader.Read();
                    }
                    // Written only after the loop reaches the end of the file without an
                    // exception.
                    if (bAll) Ruian.log.WriteToLog(Properties.Resources.STR_READINGDATA, "<- Stát až ZSJ načteny", "OK", Log.LOG_TYPE.INFO);
                    return true;
                }
            }
            catch (Exception er)
            {
                // Any exception from opening, parsing or Deserialize lands here. Its message is
                // logged as ERROR whatever bAll is, and false tells the caller the lists may hold
                // only part of the file.
                Ruian.log.WriteToLog(Properties.Resources.STR_READINGDATA, er.Message, Log.LOG_TYPE.ERROR);
                return false;
            }
            catch
            {
                if (bAll)
                    Ruian.log.WriteToLog(Properties.Resources.STR_READINGDATA, "<- Stát až ZSJ načteny", "KO :-(", Log.LOG_TYPE.INFO);
                else
                    Ruian.log.WriteToLog(Properties.Resources.STR_READINGDATA, "<- Stát až obce načteny", "KO :-(", Log.LOG_TYPE.INFO);
                return false;
            }
            finally
            {
                // Runs on both success and failure, so the entries queued during this read are
                // appended to the log file now rather than at a later FlushLog; with no open log
                // file they stay queued.
                Ruian.log.FlushLog();
            }
        }

        /// <summary>
        /// Reads the xml.
        /// </summary>
        /// <param name="strXMLFilePath">Xml file path.</param>
        public bool ReadObec(string strXMLFilePath)
        {
            // Clear all lists.
            ClearAll();

            // Unlike ReadStat, progress entries are always written here.
            Ruian.log.WriteToLog(Properties.Resources.STR_READINGDATA, "Obec ->", Log.LOG_TYPE.INFO);

            try
            {
                int counter = 0; // For testing purpose only.
                // Same streaming loop as ReadStat: recognised feature elements are consumed with
                // ReadOuterXml followed by continue, and everything else advances with the Read at
                // the bottom.
                using (XmlTextReader reader = new XmlTextReader(strXMLFilePath))
                {
                    while (!reader.EOF)
                    {
                        counter++;
                        if (reader.MoveToContent() == System.Xml.XmlNodeType.Element)
                        {
                            // Obce, CastiObci, Parcely, StavebniObjekty, AdresniMista and
                            // SpravniObvody differ from their item names, so these collection
                            // elements need no gml:id test.
                            if (reader.Name.Equals("vf:Obce"))
                            {
                                Ruian.log.WriteToLog(Properties.Resources.STR_READINGDATA, "Obce", Log.LOG_TYPE.INFO);
                            }
                            else if (reader.Name.Equals("vf:Obec"))
                            {
                                // Obec gets the same renaming as in ReadStat.
                                string str = reader.ReadOuterXml().Replace("OriginalniHranice", "Hranice").Replace("GeneralizovaneHranice3", "Hranice");
                                ObecGMLType obc = new ObecGMLType();
                                obc = ObecGMLType.Deserialize(str);
                                featuresObec.Add(obc);
                                continue;
                            }
                            else if (reader.Name.Equals("vf:CastiObci"))
                            {
                                Ruian.log.WriteToLog(Properties.Resources.STR_READINGDATA, "CastiObci", Log.LOG_TYPE.INFO);
                            }
                            else if (reader.Name.Equals("vf:CastObce"))
                            {
                                // This branch renames GeneralizovaneHranice3 and turns every
                                // Circle substring into ArcString, so a name such as
                                // CircleByCenterPoint becomes ArcStringByCenterPoint.
                                // OriginalniHranice is left as it is here, unlike the CastObce
                                // branch in ReadStat.
                                string str = reader.ReadOuterXml().Replace("GeneralizovaneHranice3", "Hranice").Replace("Circle", "ArcString");
                                CastObceGMLType castobc = new CastObceGMLType();
                                castobc = CastObceGMLType.Deserialize(str);
                                featuresCastObce.Add(castobc);
                                continue;
                            }
                            else if (reader.Name.Equals("vf:KatastralniUzemi"))
                            {
                                if (string.IsNullOrEmpty(reader.GetAttribute("gml:id")))
                                {
                                    Ruian.log.WriteToLog(Properties.Resources.STR_READINGDATA, "KatastralniUzemi", Log.LOG_TYPE.INFO);
                                    reader.Read();
                                    continue;
                                }
                                string str = reader.ReadOuterXml().Replace("OriginalniHranice", "Hranice").Replace("GeneralizovaneHranice2", "Hranice");
                                KatastralniUzemiGMLType ku = new KatastralniUzemiGMLType();
                                ku = KatastralniUzemiGMLType.Deserialize(str);
                                featuresKatastralniUzemi.Add(ku);
                                continue;
                            }
                            else if (reader.Name.Equals("vf:Zsj"))
                            {
                                if (string.IsNullOrEmpty(reader.GetAttribute("gml:id")))
                                {
                                    Ruian.log.WriteToLog(Properties.Resources.STR_READINGDATA, "Zsj", Log.LOG_TYPE.INFO);
                                    reader.Read();
                                    continue;
                                }
                                // Zsj, Parcela and StavebniObjekt rename OriginalniHranice and
                                // also map Circle to ArcString before deserializing.
                                string str = reader.ReadOuterXml().Replace("OriginalniHranice", "Hranice").Replace("Circle", "ArcString");
                                ZsjGMLType zsj = new ZsjGMLType();
                                zsj = ZsjGMLType.Deserialize(str);
                                featuresZsj.Add(zsj);
                                continue;
                            }
                            else if (reader.Name.Equals("vf:Ulice"))
                            {
                                if (string.IsNullOrEmpty(reader.GetAttribute("gml:id")))
                                {
                                    Ruian.log.WriteToLog(Properties.Resources.STR_READINGDATA, "Ulice", Log.LOG_TYPE.INFO);
                                    reader.Read();
                                    continue;
                                }
                                // Ulice needs the gml:id test because its collection and feature
                                // elements share a name; only OriginalniHranice is renamed.
                                string str = reader.ReadOuterXml().Replace("OriginalniHranice", "Hranice");
                                UliceGMLType ulice = new UliceGMLType();
                                ulice = UliceGMLType.Deserialize(str);
                                featuresUlice.Add(ulice);
                                continue;
                            }
                            else if (reader.Name.Equals("vf:Parcely"))
                            {
                                Ruian.log.WriteToLog(Properties.Resources.STR_READINGDATA, "Parcely", Log.LOG_TYPE.INFO);
                            }
                            else if (reader.Name.Equals("vf:Parcela"))
                            {
                                string str = reader.ReadOuterXml().Replace("OriginalniHranice", "Hranice").Replace("Circle", "ArcString");
                                ParcelaGMLType parcela = new ParcelaGMLType();
                                parcela = ParcelaGMLType.Deserialize(str);
                                featuresParcela.Add(parcela);
                                continue;
                            }
                            else if (reader.Name.Equals("vf:StavebniObjekty"))
                            {
                                Ruian.log.WriteToLog(Properties.Resources.STR_READINGDATA, "StavebniObjekty", Log.LOG_TYPE.INFO);
                            }
                            else if (reader.Name.Equals("vf:StavebniObjekt"))
                            {
                                string str = reader.ReadOuterXml().Replace("OriginalniHranice", "Hranice").Replace("Circle", "ArcString");
                                StavebniObjektGMLType stavebniobjekt = new StavebniObjektGMLType();
                                stavebniobjekt = StavebniObjektGMLType.Deserialize(str);
                                featuresStavebniObjekt.Add(stavebniobjekt);
                                continue;
                            }
                            else if (reader.Name.Equals("vf:AdresniMista"))
                            {
                                Ruian.log.WriteToLog(Properties.Resources.STR_READINGDATA, "AdresniMista", Log.LOG_TYPE.INFO);
                            }
                            else if (reader.Name.Equals("vf:AdresniMisto"))
                            {
                                // AdresniMisto text goes to Deserialize unchanged.
                                string str = reader.ReadOuterXml();
                                AdresniMistoGMLType adresnimisto = new AdresniMistoGMLType();
                                adresnimisto = AdresniMistoGMLType.Deserialize(str);
                                featuresAdresniMisto.Add(adresnimisto);
                                continue;
                            }
                            else if (reader.Name.Equals("vf:Momc"))
                            {
                                // Momc and Mop use the same gml:id test and renaming as in
                                // ReadStat.
                                if (string.IsNullOrEmpty(reader.GetAttribute("gml:id")))
                                {
                                    Ruian.log.WriteToLog(Properties.Resources.STR_READINGDATA, "Momc", Log.LOG_TYPE.INFO);
                                    reader.Read();
                                    continue;
                                }
                                string str = reader.ReadOuterXml().Replace("OriginalniHranice", "Hranice").Replace("GeneralizovaneHranice4", "Hranice");
                                MomcGMLType momc = new MomcGMLType();
                                momc = MomcGMLType.Deserialize(str);
                                featuresMomc.Add(momc);
                                continue;
                            }
                            else if (reader.Name.Equals("vf:Mop"))
                            {
                                if (string.IsNullOrEmpty(reader.GetAttribute("gml:id")))
                                {
                                    Ruian.log.WriteToLog(Properties.Resources.STR_READINGDATA, "Mop", Log.LOG_TYPE.INFO);
                                    reader.Read();
                                    continue;
                                }
                                string str = reader.ReadOuterXml().Replace("OriginalniHranice", "Hranice").Replace("GeneralizovaneHranice4", "Hranice");
                                MopGMLType mop = new MopGMLType();
                                mop = MopGMLType.Deserialize(str);
                                featuresMop.Add(mop);
                                continue;
                            }
                            else if (reader.Name.Equals("vf:SpravniObvody"))
                            {
                                Ruian.log.WriteToLog(Properties.Resources.STR_READINGDATA, "SpravniObvody", Log.LOG_TYPE.INFO);
                            }
                            else if (reader.Name.Equals("vf:SpravniObvod"))
                            {
                                // SpravniObvod is renamed as in ReadStat.
                                string str = reader.ReadOuterXml().Replace("OriginalniHranice", "Hranice").Replace("GeneralizovaneHranice3", "Hranice");
                                SpravniObvodGMLType so = new SpravniObvodGMLType();
                                so = SpravniObvodGMLType.Deserialize(str);
                                featuresSpravniObvod.Add(so);
                                continue;
                            }
                        }
                        // Advances one node for collections, unlisted elements and non-element
                        // nodes.
                        reader.Read();
                    }
                    // Written only once the loop reaches the end of the file.
                    Ruian.log.WriteToLog(Properties.Resources.STR_READINGDATA, "<- Obec načtena", "OK", Log.LOG_TYPE.INFO);
                    return true;
                }
            }
            catch (Exception er)
            {
                // The message is logged as ERROR and false is returned; the lists keep whatever
                // was added before the failure.
                Ruian.log.WriteToLog(Properties.Resources.STR_READINGDATA, er.Message, Log.LOG_TYPE.ERROR);
                return false;
            }
            catch
            {
                Ruian.log.WriteToLog(Properties.Resources.STR_READINGDATA, "<- Obec načtena", "KO :-(", Log.LOG_TYPE.INFO);
                return false;
            }
            finally
            {
                // Flushes this read's queued entries to the log file on success or failure.
                Ruian.log.FlushLog();
            }
        }
    }
}
