/*
 * Parses the sample exchange files in Data through the static parser Ruian.ruianXML and checks the
 * parsed features field by field, including references between levels. It then converts parsed
 * geometries with RuianOracle.GetSDOGEOMETRY into Oracle SDO element info and flat ordinate lists.
 * The element info comes in triples of starting offset, element type and interpretation, and the
 * offset is a 1-based position in the ordinate list. Worked offsets in the assertions show how
 * each ring or line maps onto the ordinates.
 */
using System;
using System.Collections.Generic;
using System.IO;
using RUIANLibrary;
using Xunit;

namespace RUIAN.Tests
{
    /// <summary>
    /// Parsing the made-up exchange-format files of Data/ with Ruian.ruianXML, and turning the
    /// parsed geometries into SDO element info and ordinates.
    /// </summary>
    public class RuianXmlTests
    {
        private static string DataFile(string name)
        {
            // BaseDirectory is used rather than the working directory, so the path resolves next
            // to the test assembly.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name);
        }

        [Fact]
        public void ReadStatReadsEveryLevelWithItsReferences()
        {
            RuianXML xml = Ruian.ruianXML;
            Assert.True(xml.ReadStat(DataFile("stat.xml"), true));

            // The list elements vf:Vusc, vf:Orp, ... (no gml:id) are skipped, the features are read.
            Assert.Equal(new[] { 1, 1, 1, 1, 1, 1, 1, 2, 1, 1, 1, 1, 1, 1 }, new[] {
                xml.featuresStat.Count, xml.featuresRegionSoudrznosti.Count, xml.featuresVusc.Count, xml.featuresKraj.Count,
                xml.featuresOkres.Count, xml.featuresOrp.Count, xml.featuresPou.Count, xml.featuresObec.Count,
                xml.featuresSpravniObvod.Count, xml.featuresMop.Count, xml.featuresMomc.Count, xml.featuresCastObce.Count,
                xml.featuresKatastralniUzemi.Count, xml.featuresZsj.Count });

            // The state carries both its transaction id and its change-proposal id as longs.
            StatGMLType stat = xml.featuresStat[0];
            Assert.Equal(1, stat.Kod);
            Assert.Equal("Česká republika", stat.Nazev);
            Assert.Equal("CZ", stat.NutsLau);
            Assert.Equal(new DateTime(1993, 1, 1), stat.PlatiOd);
            Assert.Equal(1000001L, stat.IdTransakce);
            Assert.Equal(2000001L, stat.GlobalniIdNavrhuZmeny);

            Assert.Equal(1, xml.featuresRegionSoudrznosti[0].Stat.Kod);
            Assert.Equal(51, xml.featuresVusc[0].RegionSoudrznosti.Kod);
            Assert.Equal("CZ053", xml.featuresVusc[0].NutsLau);
            Assert.Equal(1, xml.featuresKraj[0].Stat.Kod);
            Assert.Equal(86, xml.featuresOkres[0].Kraj.Kod);
            Assert.Equal(94, xml.featuresOkres[0].Vusc.Kod);
            Assert.Equal(571164, xml.featuresOrp[0].SpravniObecKod);
            Assert.Equal(5304, xml.featuresPou[0].Orp.Kod);

            ObecGMLType obec = xml.featuresObec[0];
            Assert.Equal(571164, obec.Kod);
            Assert.Equal("Bylany", obec.Nazev);
            Assert.Equal(3603, obec.Okres.Kod);
            Assert.Equal(4235, obec.Pou.Kod);
            Assert.Equal(2, obec.CleneniSMTypKod);
            Assert.Equal("V modrém štítě zlatý klas.", obec.ZnakText);
            Assert.Equal("Dolní Bylany", xml.featuresObec[1].Nazev);

            Assert.Equal(500100, xml.featuresSpravniObvod[0].SpravniMomcKod);
            Assert.Equal(61, xml.featuresMomc[0].Mop.Kod);
            Assert.Equal(41, xml.featuresMomc[0].SpravniObvod.Kod);
            Assert.Equal(571164, xml.featuresCastObce[0].Obec.Kod);
            Assert.True(xml.featuresKatastralniUzemi[0].ExistujeDigitalniMapa);
            Assert.Equal(7616141L, xml.featuresKatastralniUzemi[0].RizeniId);
            Assert.Equal(616141, xml.featuresZsj[0].KatastralniUzemi.Kod);
            Assert.Equal(1000000L, xml.featuresZsj[0].Vymera);

            // Every generalised or original boundary arrives renamed to Hranice, read by the
            // writers' path.
            List<object> withBoundary = new List<object> { stat, xml.featuresRegionSoudrznosti[0], xml.featuresVusc[0],
                xml.featuresKraj[0], xml.featuresOkres[0], xml.featuresOrp[0], xml.featuresPou[0], obec,
                xml.featuresSpravniObvod[0], xml.featuresMop[0], xml.featuresMomc[0], xml.featuresKatastralniUzemi[0],
                xml.featuresZsj[0] };
            // GetNestedPropertyValue follows the dotted path through Geometrie and Hranice. Every
            // feature in the list must end in a MultiSurfaceType there, whichever boundary it
            // carried in the file.
            foreach (object feature in withBoundary)
                Assert.IsType<MultiSurfaceType>(Utils.GetNestedPropertyValue(feature, "Geometrie.Hranice.MultiSurface"));
        }

        [Fact]
        public void ReadObecReadsFeaturesListsAndGeometries()
        {
            RuianXML xml = Ruian.ruianXML;
            Assert.True(xml.ReadObec(DataFile("obec_571164.xml")));

            // Parcels are the only list with two entries. The second parcel serves the empty-list
            // and compound-ring cases below.
            Assert.Equal(new[] { 1, 1, 1, 1, 1, 2, 1, 1, 1, 1, 1 }, new[] {
                xml.featuresObec.Count, xml.featuresCastObce.Count, xml.featuresKatastralniUzemi.Count, xml.featuresZsj.Count,
                xml.featuresUlice.Count, xml.featuresParcela.Count, xml.featuresStavebniObjekt.Count,
                xml.featuresAdresniMisto.Count, xml.featuresMop.Count, xml.featuresMomc.Count, xml.featuresSpravniObvod.Count });

            // Parcel: its quality parts and protections get the parcel's Id; none gives empty lists.
            ParcelaGMLType parcela = xml.featuresParcela[0];
            Assert.Equal(2001001001L, parcela.Id);
            Assert.Equal(12, parcela.KmenoveCislo);
            Assert.Equal(3, parcela.PododdeleniCisla);
            Assert.Equal(40000L, parcela.VymeraParcely);
            Assert.Equal(616141, parcela.KatastralniUzemi.Kod);
            Assert.Equal(new DateTime(2014, 1, 15), parcela.PlatiOd);
            Assert.Equal(2, parcela.BonitovaneDily.BonitovanyDil.Count);
            BonitovanyDilType dil = parcela.BonitovaneDily.BonitovanyDil[1];
            // The second quality part carries Vymera 7500 and, as ParcelaId, the parent parcel's
            // Id 2001001001.
            Assert.Equal(new object[] { 7500, 14110, 3003L, 4003L, 2001001001L },
                new object[] { dil.Vymera, dil.BonitovanaJednotkaKod, dil.IdTransakce, dil.RizeniId, dil.ParcelaId });
            ZpusobOchranyPozemkuType ochranaPozemku = Assert.Single(parcela.ZpusobyOchranyPozemku.ZpusobOchrany);
            Assert.Equal(new object[] { 20, 3004L, 4004L, 2001001001L },
                new object[] { ochranaPozemku.Kod, ochranaPozemku.IdTransakce, ochranaPozemku.RizeniId, ochranaPozemku.ParcelaId });
            // A parcel without parts or protections gets empty lists, not nulls, so callers can
            // iterate them directly.
            Assert.Empty(xml.featuresParcela[1].BonitovaneDily.BonitovanyDil);
            Assert.Empty(xml.featuresParcela[1].ZpusobyOchranyPozemku.ZpusobOchrany);

            // Building: references, and its lists carrying the building's Kod.
            StavebniObjektGMLType objekt = xml.featuresStavebniObjekt[0];
            Assert.Equal(1234501, objekt.Kod);
            Assert.Equal(2001001001L, objekt.IdentifikacniParcela.Id);
            Assert.Equal(412031, objekt.CastObce.Kod);
            Assert.Equal(500100, objekt.Momc.Kod);
            Assert.Equal(new DateTime(1975, 6, 30), objekt.Dokonceni);
            ZpusobOchranyObjektuType ochranaObjektu = Assert.Single(objekt.ZpusobyOchrany.ZpusobOchrany);
            Assert.Equal(new object[] { 1, 5002L, 7002L, 1234501L },
                new object[] { ochranaObjektu.Kod, ochranaObjektu.IdTransakce, ochranaObjektu.RizeniId, ochranaObjektu.ObjektId });
            DetailTEAType tea = Assert.Single(objekt.DetailniTEA.DetailTEA);
            Assert.Equal(new object[] { 8001, new DateTime(2014, 1, 20), 6002L, 2, 3, 1234501L },
                new object[] { tea.Kod, tea.PlatiOd, tea.GlobalniIdNavrhuZmeny, tea.PripojeniPlynKod, tea.ZpusobVytapeniKod, tea.ObjektId });
            Assert.Equal("PocetBytu", Assert.Single(objekt.NespravneUdaje).NazevUdaje);

            AdresniMistoGMLType misto = xml.featuresAdresniMisto[0];
            Assert.Equal(new object[] { 21000001, 15, 3, "a", 53701, 1234501, 700001 },
                new object[] { misto.Kod, misto.CisloDomovni, misto.CisloOrientacni, misto.CisloOrientacniPismeno, misto.Psc,
                    misto.StavebniObjekt.Kod, misto.Ulice.Kod });
            Assert.Equal(571164, xml.featuresUlice[0].Obec.Kod);

            // Point: address point as an SdoPoint.
            Geo.SdoPoint point = new Geo.SdoPoint();
            List<decimal> elems = new List<decimal>();
            Assert.True(RuianOracle.GetSDOGEOMETRY(misto.Geometrie.DefinicniBod.AdresniBod.Point, ref point, ref elems));
            // A single point goes into SdoPoint with Z set to 0, and its element info 1,1,1
            // describes one point starting at offset 1.
            Assert.Equal(new decimal?[] { -700605.5m, -1050595.25m, 0m }, new[] { point.X, point.Y, point.Z });
            Assert.Equal(new decimal[] { 1, 1, 1 }, elems);

            // Multicurve: two line strings, each its own line element.
            List<decimal> coords = new List<decimal>();
            elems = new List<decimal>();
            Assert.True(RuianOracle.GetSDOGEOMETRY(xml.featuresUlice[0].Geometrie.DefinicniCara.MultiCurve, ref coords, ref elems, true, true, false));
            // Triple (1,2,1) starts the first line string at ordinate 1. Triple (7,2,1) starts the
            // second line string at ordinate 7, after the first string's three points, or six
            // ordinates. The shared point -700500,-1050450 is written in both strings.
            Assert.Equal(new decimal[] { 1, 2, 1, 7, 2, 1 }, elems);
            Assert.Equal(new decimal[] { -700900, -1050500, -700700, -1050500, -700500, -1050450, -700500, -1050450, -700500, -1050200 }, coords);

            // Polygon with a hole: both linear rings come in reversed point order.
            coords = new List<decimal>();
            elems = new List<decimal>();
            Assert.True(RuianOracle.GetSDOGEOMETRY(parcela.Geometrie.Hranice, ref coords, ref elems));
            // The exterior ring (1003) starts at ordinate 1. The hole (2003) starts at ordinate
            // 11, after the exterior's five points. Each ring repeats its first point at the end.
            Assert.Equal(new decimal[] { 1, 1003, 1, 11, 2003, 1 }, elems);
            Assert.Equal(new decimal[] {
                -700700, -1050700, -700700, -1050500, -700500, -1050500, -700500, -1050700, -700700, -1050700,
                -700650, -1050650, -700550, -1050650, -700550, -1050550, -700650, -1050550, -700650, -1050650 }, coords);

            // Ring of a line string and an arc string: a compound exterior (1005) of a line and an
            // arc (interpretation 2), the arc starting at the line's last point, not repeating it.
            coords = new List<decimal>();
            elems = new List<decimal>();
            Assert.True(RuianOracle.GetSDOGEOMETRY(xml.featuresParcela[1].Geometrie.Hranice, ref coords, ref elems));
            // (1,1005,2) opens a compound exterior of two subelements. (1,2,1) is the line from
            // ordinate 1. (5,2,2) is the arc from ordinate 5, which is the third point
            // -700300,-1050600, where the line ends. That point is written once, giving five
            // points in all.
            Assert.Equal(new decimal[] { 1, 1005, 2, 1, 2, 1, 5, 2, 2 }, elems);
            Assert.Equal(new decimal[] { -700400, -1050700, -700300, -1050700, -700300, -1050600, -700500, -1050600, -700400, -1050700 }, coords);

            // gml:Circle (renamed to ArcString) through three points of the circle around
            // (-700600, -1050600) with radius 10: rebuilt as a polygon of arcs through its four
            // quarter points.
            coords = new List<decimal>();
            elems = new List<decimal>();
            Assert.True(RuianOracle.GetSDOGEOMETRY(objekt.Geometrie.Hranice.MultiSurface, ref coords, ref elems));
            // A single triple marks one exterior ring built from arcs. The points run east, north,
            // west, south and back east, each 10 from the centre; for example, -700600 + 10 gives
            // -700590.
            Assert.Equal(new decimal[] { 1, 1003, 2 }, elems);
            Assert.Equal(new decimal[] { -700590, -1050600, -700600, -1050590, -700610, -1050600, -700600, -1050610, -700590, -1050600 }, coords);
        }
    }
}
