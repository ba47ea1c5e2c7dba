using System;
using System.IO;
using ExportReader;
using Xunit;

namespace ExportReader.Tests
{
    public class ITRTest
    {
        [Fact]
        public void LiestGueltigeITRDatei()
        {
            ITR itr;
            using (FileStream stream = File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Verfahren.itr")))
            {
                itr = new ITR(stream);
            }

            Assert.Equal("12 IN 345/21", itr.VerfahrenNr);
            Assert.Equal(new DateTime(2021, 9, 13, 14, 30, 0), itr.Erstellungsdatum);
        }
    }
}
