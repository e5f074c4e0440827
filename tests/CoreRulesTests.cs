using System;
using System.Collections.Specialized;
using System.Resources;
using Xunit;

namespace RennoVo.Tests
{
    public class CoreRulesTests
    {
        [Fact]
        public void TimestampCountsSecondsFromTheUnixEpochAndParsesEnglishDates()
        {
            Timestamp stamp = new Timestamp(new DateTime(1970, 1, 2, 0, 0, 10, DateTimeKind.Utc));
            Assert.Equal(86410, stamp.UnixTimestamp);
            Assert.Equal(86410, Timestamp.Parse("1/2/1970 00:00:10 +0").UnixTimestamp);
            Assert.Null(Timestamp.Parse("not a date"));
            Assert.InRange(new Timestamp(10, 5, TimeDifferenceOperation.Subtract).UnixTimestamp - new Timestamp(0).UnixTimestamp, 4, 6);
        }

        [Fact]
        public void TimestampSpellsSecondsAsHoursMinutesSeconds()
        {
            ResourceManager strings = GlobalResources.Language;
            string time = Timestamp.SecondsToTime(strings, 3725, true);
            Assert.StartsWith("1", time);
            Assert.Contains(" 2 ", time);
            Assert.Contains(" 5 ", time);
        }

        [Fact]
        public void VersionComparerAppliesItsRule()
        {
            Assert.Equal(VersionCompareResult.Indifferent, new VersionComparer("5.2.1.7", new Version("5.2.1.3"), VersionCompareRule.Protocol).Result);
            Assert.Equal(VersionCompareResult.VersionGreater, new VersionComparer("5.2.1.7", "5.2.1.3", VersionCompareRule.Full).Result);
            Assert.Equal(VersionCompareResult.ComparerGreater, new VersionComparer("3.9.9.9", "4.0.0.0", VersionCompareRule.Protocol).Result);
            Assert.Equal(VersionCompareResult.VersionInvalid, new VersionComparer("x", "4.0", VersionCompareRule.Full).Result);
            Assert.Equal(VersionCompareResult.ComparerInvalid, new VersionComparer("4.0", null, VersionCompareRule.Full).Result);
        }

        [Fact]
        public void IpAddressParsesOctetsWildcardsAndRejectsText()
        {
            IpAddress ip;
            Assert.True(IpAddress.TryParse("10.1.2.3", out ip));
            Assert.Equal("10.1.2.3", ip.ToString());
            Assert.False(ip.IsJoker);
            Assert.True(IpAddress.TryParse("10.1.*.3", out ip));
            Assert.True(ip.IsJoker);
            Assert.Equal(new IpAddress("10.1.3.*"), ip);
            Assert.False(IpAddress.TryParse("10.1.2"));
            Assert.False(IpAddress.TryParse("10.a.2.3"));
        }

        [Fact]
        public void LanguageListImportsTheLanguageTableAndPicksTheBrowserLanguage()
        {
            LanguageList.StandardLanguages = GlobalResources.ISOLanguages.GetResourceSet(System.Globalization.CultureInfo.InvariantCulture, true, true);
            LanguageList list = new LanguageList(LanguageList.StandardLanguages);
            Assert.Equal("German", list["DE"].FullName);
            list.SetExisting("DE;EN");
            Assert.EndsWith(" *", list["DE"].FullName);
            Assert.DoesNotContain("*", list["FR"].FullName);

            LanguageList browser = new LanguageList();
            browser.Add("en", new Language("en", "English"));
            browser.Add("fr", new Language("fr", "French"));
            browser.Add("de", new Language("de", "German"));
            Assert.Equal("fr", browser.GetBrowserLanguage("fr,en;q=0.8").IsoTwoLetter);
            Assert.Equal("de", browser.GetBrowserLanguage("de-CH").IsoTwoLetter);
            Assert.Equal("en", browser.GetBrowserLanguage("es-ES").IsoTwoLetter);
        }

        [Fact]
        public void PostDataHolderEmptiesItsFilterQueueIntoThePostFields()
        {
            PostDataHolder data = new PostDataHolder(true);
            Filter first = new Filter();
            first.Name = "spam";
            first.IP = "10.0.0.1";
            Filter second = new Filter();
            second.Name = "abuse";
            second.IP = "10.0.0.2";
            data.Filters.Enqueue(first);
            data.Filters.Enqueue(second);

            ServerPostConnection connection = new ServerPostConnection("op", "pw", ServerAction.Listen);
            connection.PostValues = new NameValueCollection();
            data.Append(connection);

            Assert.Empty(data.Filters);
            Assert.Equal("spam<<>>abuse", connection.PostValues["p_filters_filternames"]);
            Assert.Equal("10.0.0.1<<>>10.0.0.2", connection.PostValues["p_filters_ips"]);
            Assert.Equal(first.Id + "<<>>" + second.Id, connection.PostValues["p_filters_filterids"]);
        }
    }
}
