using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace DeviceInfo
{
    public class Product
    {
        /// <summary>
        /// The product file ships beside the library; it holds SERVER_URL and one PRODUCT line per product.
        /// </summary>
        private static string PRODUCT_FILE = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Products.csv");
        public static string SERVER_URL = "";
        public static List<Product> _products = new List<Product>();

        public string DisplayName;
        public string _target;
        public string _productType;
        /// <summary>
        /// A serial number starting with this text belongs to this product.
        /// </summary>
        public string SerialPrefix;
        public bool HasSFB;
        /// <summary>
        /// Folder inside the update zip that holds the files ("" for the zip's root).
        /// </summary>
        public string UpdateFolderStructure;
        public List<BinaryFile> BinaryFiles = new List<BinaryFile>();

        static Product()
        {
            LoadProducts();
        }

        public enum UnzipStatus
        {
            NoFileFound,
            CannotUnzip,
            CannotReadDirectory,
            IncorrectProduct,
            UnknownFiles,
            Success
        }

        private static void LoadProducts()
        {
            _products.Clear();
            if (!File.Exists(PRODUCT_FILE))
                return;

            foreach (string line in File.ReadAllLines(PRODUCT_FILE))
            {
                string[] fields = line.Trim().Split(',');
                if (fields[0] == "SERVER_URL" && fields.Length == 2)
                {
                    SERVER_URL = fields[1];
                }
                else if (fields[0] == "PRODUCT" && fields.Length == 8)
                {
                    _products.Add(new Product()
                    {
                        DisplayName = fields[1],
                        _target = fields[2],
                        _productType = fields[3],
                        SerialPrefix = fields[4],
                        HasSFB = fields[5] == "true",
                        UpdateFolderStructure = fields[6],
                        BinaryFiles = fields[7].Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(pattern => new BinaryFile(pattern)).ToList()
                    });
                }
            }
        }

        public static void SaveProducts()
        {
            List<string> lines = File.Exists(PRODUCT_FILE) ? File.ReadAllLines(PRODUCT_FILE).Where(line => line.StartsWith("#")).ToList() : new List<string>();
            lines.Add("SERVER_URL," + SERVER_URL);
            foreach (Product product in _products)
            {
                lines.Add(string.Join(",", "PRODUCT", product.DisplayName, product._target, product._productType, product.SerialPrefix,
                    product.HasSFB ? "true" : "false", product.UpdateFolderStructure, string.Join(";", product.BinaryFiles.Select(file => file.Pattern))));
            }
            File.WriteAllLines(PRODUCT_FILE, lines);
        }

        public static Product FindProduct(SerialNumber serialNumber)
        {
            return _products.FirstOrDefault(product => product.SerialPrefix != "" && serialNumber.GetSN().StartsWith(product.SerialPrefix));
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }

    /// <summary>
    /// A firmware file name pattern: '*' stands for any text, '?' for one character.
    /// </summary>
    public class BinaryFile
    {
        public string Pattern;

        public BinaryFile(string pattern)
        {
            Pattern = pattern;
        }

        public bool StringMatches(string fileName)
        {
            return Regex.IsMatch(fileName, "^" + Regex.Escape(Pattern).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase);
        }
    }
}
