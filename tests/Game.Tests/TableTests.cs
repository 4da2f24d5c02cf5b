using System.IO;

namespace Game.Tests
{
    // TableDataManager: a row of the shipped data_tables bundle, its fields filled as their attributes say.
    [Collection("StandIn")]
    public class TableTests
    {
        [Fact]
        public void RowAttributesFillFieldsFromXml()
        {
            Runtime.Boot(Path.Combine(Path.GetTempPath(), "TableTests"), StandIn.AssetBundlesDir(), 1f / 30f);
            TableDataManager.Load();

            // [Key] Id="1"
            var barrel = TableDataManager.GetMetadata<Metadata.MapObject>(1);
            Assert.NotNull(barrel);
            // [Text.TextTableAtt(TextCategory.MapObj, "Id")]: the Text row (MapObj, 1)
            Assert.Equal("Barrel", barrel.Name.GetText(SystemLanguage.English));
            // [List] Value1..Value10, the missing columns 0
            Assert.Equal(100, barrel.Values[0]);
            Assert.Equal(0, barrel.Values[9]);
            // [MultiPly(0.01f)] CountUp="50"
            Assert.Equal(0.5f, barrel.CountUp, 3);
            // a plain column, and CustomLoad's list from ValuesUpTemp
            Assert.Equal(Enums.MapObj.DisposeType.Bottom, barrel.Dispose);
            Assert.Equal(10f, barrel.ValuesUp[0], 3);
        }
    }
}
