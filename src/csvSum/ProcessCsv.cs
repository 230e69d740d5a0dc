/*
 * Sums colour-coded CSV grids cell by cell across numbered files 01.csv, 02.csv and onward in one
 * folder. Reading stops at the first missing name or after 99 files. getDimensions must run first:
 * it scans the same files for the largest row and column counts and allocates the shared result
 * grid. getResult then fills that grid, weighting each colour name, adding odd-numbered files and
 * subtracting even-numbered ones, and writes it as semicolon-separated text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using System.IO;
namespace csvSum
{
    class ProcessCsv
    {
        public int N;
        public int M;
        /// <summary>
        /// Holds the accumulated signed sums and is sized N by M in getDimensions. getResult adds
        /// to it without clearing, so a second call stacks onto earlier totals.
        /// </summary>
        public int[,] result;

        public void getDimensions(String path)
        {
            this.N = 0;//число строк
            this.M = 0;//число столбцов
            int numb_colomns = 0;
            int numb_strings = 0;
            // Names are two digits: index 7 gives 07.csv, index 12 gives 12.csv.
            int fileIndex = 1;
            string fileName = "";
            DirectoryInfo dinfo = new DirectoryInfo(path);
            IEnumerable<string> lines;
            while (true)
            {
                if(fileIndex < 10)
                    fileName = "0" + fileIndex.ToString() + ".csv";
                else 
                    fileName = fileIndex.ToString() + ".csv";
                try
                {
                    lines = System.IO.File.ReadLines(Path.Combine(dinfo.FullName, fileName), Encoding.UTF8);
                }
                catch(FileNotFoundException)
                {
                    // A missing file ends the scan, so numbering must run without gaps from
                    // 01.csv.
                    break;
                }
                
                foreach (var line in lines)
                {
                    numb_strings++;
                    // The column count is the widest line, counting every semicolon-separated
                    // piece, including an empty one after a trailing semicolon.
                    numb_colomns = Math.Max(numb_colomns, line.Split(';').Length);
                }
                if (numb_colomns > this.M)
                    this.M = numb_colomns;
                numb_colomns = 0;
                if (numb_strings > this.N)
                    this.N = numb_strings;
                numb_strings = 0;
                fileIndex++;
                // At most indexes 1 to 99 are read.
                if(fileIndex == 100)
                {
                    break;
                }
            }
            // Sized to the largest file in each direction so every cell getResult touches fits.
            this.result = new int[N, M];
        }
        /// <summary>
        /// The match is case-sensitive, and empty, unknown or differently cased names all weigh 0.
        /// </summary>
        public int colorToInt(String s)
        {
            int val = 0;
            switch(s)
            {
                case "":
                    val = 0;
                    break;
                case "red":
                    val = 1;
                    break;
                case "green":
                    val = 5;
                    break;
                case "black":
                    val = 10;
                    break;
                case "white":
                    val = 12;
                    break;
                case "blue":
                    val = 15;
                    break;
                default:
                    val = 0;
                    break;
            }
            return val; 
        }
        public void getResult(String path, String resPath)
        {
            int fileIndex = 1;
            string fileName = "";
            IEnumerable<string> lines;
            string s_result = "";
            string[] cells;
            int numb_string = 0;
            DirectoryInfo dinfo = new DirectoryInfo(path);
            while (true)
            {
                if (fileIndex < 10)
                    fileName = "0" + fileIndex.ToString() + ".csv";
                else
                    fileName = fileIndex.ToString() + ".csv";
                try
                {
                    lines = System.IO.File.ReadLines(Path.Combine(dinfo.FullName, fileName), Encoding.UTF8);
                }
                catch(FileNotFoundException)
                {
                    break;
                }
                foreach (var line in lines)
                {
                    cells = line.Split(';');
                    for (int j = 0; j < cells.Length; j++)
                    {
                        // The sign is +1 for odd indexes and -1 for even ones, so red in 01.csv
                        // and green in 02.csv give 1 - 5 = -4.
                        if (fileIndex == 1)
                            result[numb_string, j] += colorToInt(cells[j]);
                        else
                            result[numb_string, j] += colorToInt(cells[j]) * (int) Math.Pow((-1), fileIndex + 1);
                    }
                    numb_string++;
                }
                // Each file's rows line up again from the top of the grid.
                numb_string = 0;
                fileIndex++;
                if(fileIndex == 100)
                {
                    break;
                }
            }
            // Cells missing from a shorter file stay 0 in the output, and each row ends with "\n"
            // and no trailing semicolon.
            for(int i = 0; i < N; i++)
            {
                for (int j = 0; j < M; j++)
                    if (j != M - 1)
                        s_result = s_result + result[i, j].ToString() + ";";
                    else
                        s_result += result[i, j].ToString();
                s_result += "\n";
            }
            File.WriteAllText(resPath, s_result);
        }
    }
}
