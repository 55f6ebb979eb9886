using System;
using System.Collections.Generic;
using System.IO;
using CSVFileLib;
using PCtool.Common;
using PCtool.Model;
using Xunit;

// The program keeps its state in static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PCtool.Tests
{
    public class BaseLayerTests : IDisposable
    {
        private readonly string _strFolder = Path.Combine(Path.GetTempPath(), "pctool-tests-" + Guid.NewGuid().ToString("N"));

        public BaseLayerTests()
        {
            Directory.CreateDirectory(_strFolder);
        }

        public void Dispose()
        {
            Directory.Delete(_strFolder, true);
        }

        [Fact]
        public void ProjectModelsSavedToSetupDataLoadBack()
        {
            string strOptionPath = Path.Combine(_strFolder, CMConstant.OPTION_FOLDER);
            Directory.CreateDirectory(strOptionPath);
            var room = new RoomInfoModel { IntRoomNo = 1, StrRoomName = "101", LstDeviceInfo = new List<DeviceInfoModel>() };
            room.LstDeviceInfo.Add(new DeviceInfoModel { IntDeviceNo = 1, StrDeviceIp = "10.0.0.35", StrDeviceCode = "0101011" });
            var floor = new FloorInfoModel { IntFloorNo = 1, IntRoomNum = 1, LstRoomInfo = new List<RoomInfoModel> { room } };
            var buildings = new List<BuildingInfoModel>
            {
                new BuildingInfoModel { IntBuildingNo = 1, StrBuildingName = "A", IntFloorNum = 1, LstFloorInfo = new List<FloorInfoModel> { floor } },
            };
            var common = new CommonInfoModel { BooCB = true, IntLSCount = 2 };

            CMFunction.SerializeObject(buildings, Path.Combine(strOptionPath, "BuildingInfo.bin"));
            CMFunction.SerializeObject(common, Path.Combine(strOptionPath, "CommonInfo.bin"));
            CMFunction.SerializeObject("True|False", Path.Combine(strOptionPath, "SettingStatus.bin"));

            var loaded = (List<BuildingInfoModel>)CMFunction.DeserializeObject(Path.Combine(strOptionPath, "BuildingInfo.bin"));
            Assert.Equal("A", loaded[0].StrBuildingName);
            Assert.Equal("10.0.0.35", loaded[0].LstFloorInfo[0].LstRoomInfo[0].LstDeviceInfo[0].StrDeviceIp);
            var loadedCommon = (CommonInfoModel)CMFunction.DeserializeObject(Path.Combine(strOptionPath, "CommonInfo.bin"));
            Assert.True(loadedCommon.BooCB);
            Assert.Equal(2, loadedCommon.IntLSCount);
            Assert.Equal("True|False", (string)CMFunction.DeserializeObject(Path.Combine(strOptionPath, "SettingStatus.bin")));
            // A project that was never saved has no status file: LoadProjectSettingStatus expects null.
            Assert.Null(CMFunction.DeserializeObject(Path.Combine(_strFolder, "missing", "SettingStatus.bin")));
        }

        [Fact]
        public void CsvRowsWithCommaQuoteAndEmptyLineReadBack()
        {
            string strPath = Path.Combine(_strFolder, "rows.csv");
            var rows = new List<List<string>>
            {
                new List<string> { "Building", "A, east", "say \"hi\"" },
                new List<string>(),
                new List<string> { "2", "" },
            };
            using (var writer = new CsvFileWriter(strPath))
            {
                foreach (var row in rows)
                {
                    writer.WriteRow(row);
                }
                // The control box CSVs quote each field themselves.
                writer.WriteRow(new List<string> { CMFunction.AddQuoteString("No.") });
            }
            rows.Add(new List<string> { "No." });
            Assert.Contains("\"A, east\",\"say \"\"hi\"\"\"", File.ReadAllText(strPath));
            Assert.EndsWith("\n\"No.\"", File.ReadAllText(strPath).TrimEnd('\r', '\n'));

            var read = new List<List<string>>();
            using (var reader = new CsvFileReader(strPath, EmptyLineBehavior.NoColumns))
            {
                var row = new List<string>();
                while (reader.ReadRow(row))
                {
                    read.Add(new List<string>(row));
                }
            }
            Assert.Equal(rows, read);
        }
    }
}
