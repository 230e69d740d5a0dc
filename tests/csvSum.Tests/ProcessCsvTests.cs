using System.IO;
using Xunit;

namespace csvSum.Tests
{
    public class ProcessCsvTests
    {
        // пишет файлы с номера first во временную папку и считает их, как Form1
        static string sum(int first, params string[] files)
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            for (int i = 0; i < files.Length; i++)
                File.WriteAllText(Path.Combine(dir, (first + i).ToString("00") + ".csv"), files[i]);
            string resPath = Path.Combine(dir, "result.csv");
            ProcessCsv csv = new ProcessCsv();
            csv.getDimensions(dir);
            csv.getResult(dir, resPath);
            string result = File.ReadAllText(resPath);
            Directory.Delete(dir, true);
            return result;
        }

        [Fact]
        public void sumsFilesWithSigns()
        {
            Assert.Equal("-2;5;-1;0\n15;1;27;10\n",
                sum(1, "red;green\nblack;;white\n", "blue;pink;red\n", "white\ngreen;red;blue;black\n"));
        }

        [Fact]
        public void readsTwoDigitFileName()
        {
            Assert.Equal("-14\n", sum(1, "red", "red", "red", "red", "red", "red", "red", "red", "red", "blue"));
        }

        [Fact]
        public void emptyResultWithout01()
        {
            Assert.Equal("", sum(2, "red"));
        }
    }
}
