/*
 * Calls the geocoding clients googleService, daumService and aiService, and the two Geo distance
 * functions, against the HTTP server that webStub.start runs in this process, using fixed
 * addresses whose answers are known. xUnit builds a new instance for every test, so the
 * constructor calls webStub.start before each one. The checks cover position lookups,
 * building-name splitting, lot and road searches, registering and deleting a custom building, the
 * shared HTTP timeout, and the agreement of the two distance formulas.
 */
using System;
using gps;
using gps.bradelin;
using gps.daum;
using gps.google;
using stubs.web;
using Xunit;

namespace stm.tests
{
    // Part 003 against the web stand-in (stubs/web) started in this process; needs the /etc/hosts
    // lines of notes readme_003 (maps.googleapis.com, apis.daum.net, ai.bradelin.example -> 127.0.0.1).
    public class GpsTests
    {
        public GpsTests()
        {
            webStub.start(AppDomain.CurrentDomain.BaseDirectory);
        }

        [Fact]
        public void GoogleGivesPositionAndSplitsBuilding()
        {
            GeocodeResponse r = new googleService().getAddrLonLat("대전광역시 서구 둔산동 920");
            GeocodeResult g = r.results[0];
            // Coordinates are compared to 5 decimal places. parse then splits the result into
            // mDong and mBuilding.
            Assert.Equal(36.35527, g.geometry.location.lat, 5);
            Assert.Equal(127.38812, g.geometry.location.lng, 5);
            g.parse();
            Assert.Equal("102", g.mDong);
            Assert.Equal("가람아파트", g.mBuilding);
        }

        [Fact]
        public void DaumGivesPosition()
        {
            daumGeoResult r = new daumService().getAddrLonLat("부산광역시 연제구 중앙대로 1001");
            Assert.Equal(1, r.totalCount);
            Assert.Equal(35.179554, r.item[0].lat, 6);
            Assert.Equal(129.075047, r.item[0].lng, 6);
        }

        [Fact]
        public void AiFindsByLotAndByRoad()
        {
            aiService ai = new aiService();
            aiItem lot = ai.jfind("서울특별시", "중구", "태평로1가", "31").mResult[0];
            Assert.Equal("서울특별시청", lot.mBld);
            Assert.Equal(126.978371, lot.mLon, 6);
            // The road search passes null for the dong and the lot. Its single result's latitude
            // is compared to 6 places.
            aiResult road = ai.newFindWithStore("서울특별시", "종로구", null, null, "세종대로", "209", "s1");
            Assert.Equal(1, road.mCount);
            Assert.Equal(37.575268, road.mResult[0].mLat, 6);
        }

        [Fact]
        public void AiSearchesSeveralDongsOrNone()
        {
            aiService ai = new aiService();
            // Two dongs yield two results, while an empty dong array yields null rather than an
            // empty result.
            Assert.Equal(2, ai.searchWithStore(null, null, new[] { "연산동", "둔산동" }, "청", "s1").mCount);
            Assert.Null(ai.searchWithStore(null, null, new string[0], "청", "s1"));
        }

        [Fact]
        public void AiRegistersAndDeletesBuilding()
        {
            aiService ai = new aiService();
            // The sequence number that regBld returns must come back from jfind for the new lot,
            // marked "Y" in mCustom. A second delete of the same sequence must report NOTFOUND.
            aiRegResult reg = ai.regBld("o1", "서울특별시", "중구", "태평로1가", "시청별관", "31-1", "세종대로", "110-1", 126.9781, 37.5664);
            Assert.Equal("OK", reg.mResult);
            aiItem found = ai.jfind("서울특별시", "중구", "태평로1가", "31-1").mResult[0];
            Assert.Equal(reg.mSeq, found.mSeq);
            Assert.Equal("Y", found.mCustom);
            Assert.Equal(37.5664, found.mLat, 4);
            Assert.Equal("OK", ai.delBld("o1", "서울특별시", true, reg.mSeq).mResult);
            Assert.Equal(0, ai.jfind("서울특별시", "중구", "태평로1가", "31-1").mCount);
            Assert.Equal("NOTFOUND", ai.delBld("o1", "서울특별시", true, reg.mSeq).mResult);
        }

        [Fact]
        public void AiRegisterSendsSignsInNamesIntact()
        {
            aiService ai = new aiService();
            // The & and + in the name must survive the request encoding, since in a query or form
            // body they would otherwise split a field or turn into a space.
            aiRegResult reg = ai.regBld("o1", "서울특별시", "중구", "태평로1가", "R&D센터 1+1", "31-2", "세종대로", "110-2", 126.9782, 37.5665);
            Assert.Equal("R&D센터 1+1", ai.jfind("서울특별시", "중구", "태평로1가", "31-2").mResult[0].mBld);
            Assert.Equal("OK", ai.delBld("o1", "서울특별시", true, reg.mSeq).mResult);
        }

        [Fact]
        public void RepeatedLookupsKeepAnswering()
        {
            // each lookup closes its response, so the pooled connections to a host never run out
            for (int i = 0; i < 5; i++)
            {
                Assert.NotNull(new googleService().getAddrLonLat("대전광역시 서구 둔산동 920"));
                Assert.Equal(1, new daumService().getAddrLonLat("부산광역시 연제구 중앙대로 1001").totalCount);
                Assert.Equal(1, new aiService().jfind("서울특별시", "중구", "태평로1가", "31").mCount);
            }
        }

        [Fact]
        public void UnknownAddressFindsNothing()
        {
            // Each client reports a miss differently: googleService returns null, daumService
            // returns a result whose item is null, and aiService returns a count of 0.
            Assert.Null(new googleService().getAddrLonLat("서울특별시 중구 없는길 1"));
            Assert.Null(new daumService().getAddrLonLat("서울특별시 중구 없는길 1").item);
            Assert.Equal(0, new aiService().jfind("서울특별시", "중구", "태평로1가", "9999").mCount);
        }

        [Fact]
        public void TimeoutSettingReachesAllServicesAndIgnoresZero()
        {
            gpsSetting.setHttpWait(30);
            // setHttpWait(0) is ignored, so the 30 from the first call stays in all three
            // services' HttpWait.
            gpsSetting.setHttpWait(0);
            Assert.Equal(30, googleService.HttpWait);
            Assert.Equal(30, daumService.HttpWait);
            Assert.Equal(30, aiService.HttpWait);
        }

        [Fact]
        public void BothDistancesAgreeInMetres()
        {
            // one degree of latitude near Seoul is about 111 km by either formula
            Assert.InRange(Geo.DistanceBetweenPlaces(127.0, 37.0, 127.0, 38.0) * 1000, 110000, 112500);
            Assert.InRange(Geo.GetDistanceBetweenPoints(37.0, 127.0, 38.0, 127.0), 110000, 112500);
        }
    }
}
