// Часть заглушки хоста Courier.NET (stand-in): криптография (CMS из System.Security) и zip-контейнеры (System.IO.Compression).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;

namespace Courier.NET.engine
{
    public class CryptUtils
    {
        /// <summary>
        /// Выводить окно ввода PIN контейнера при подписи
        /// </summary>
        public static bool FixContainerPinPrompt = false;

        /// <summary>
        /// Файл закрытого ключа сертификата: хранилище Mono не сохраняет ключи, они лежат в каталоге данных
        /// </summary>
        public static string keyFile(string thumbprint)
        {
            return Path.Combine(CourierEngine.Instance.DataDir, "keys", thumbprint + ".pfx");
        }

        public static X509Certificate2 getCertFromStore(string thumbprint, StoreName storeName, StoreLocation location)
        {
            X509Store store = new X509Store(storeName, location);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                X509Certificate2Collection found = store.Certificates.Find(X509FindType.FindByThumbprint, thumbprint, false);
                if (found.Count > 0 && storeName == StoreName.My && File.Exists(keyFile(thumbprint)))
                    return new X509Certificate2(keyFile(thumbprint), "", X509KeyStorageFlags.Exportable);
                return found.Count > 0 ? found[0] : null;
            }
            finally
            {
                store.Close();
            }
        }

        public static string getCommonName(X509Certificate2 cert)
        {
            return cert.GetNameInfo(X509NameType.SimpleName, false);
        }

        /// <summary>
        /// Отсоединенная подпись CMS (SHA-256) с сертификатом подписанта внутри
        /// </summary>
        public static byte[] signDetached(byte[] content, X509Certificate2 cert)
        {
            SignedCms cms = new SignedCms(new ContentInfo(content), true);
            CmsSigner signer = new CmsSigner(cert);
            signer.DigestAlgorithm = new Oid("2.16.840.1.101.3.4.2.1");
            signer.IncludeOption = X509IncludeOption.EndCertOnly;
            cms.ComputeSignature(signer, true);
            return cms.Encode();
        }

        /// <summary>
        /// Проверка отсоединенной подписи по сертификату, вложенному в нее; исключение, если подпись неверна
        /// </summary>
        public static void checkDetachedSignature(byte[] content, byte[] signature, out SignedCms cms)
        {
            cms = new SignedCms(new ContentInfo(content), true);
            cms.Decode(signature);
            if (cms.Certificates.Count == 0)
                throw new Exception("В подписи нет сертификата подписанта");
            cms.CheckSignature(true);
        }
    }

    /// <summary>
    /// Файл в памяти
    /// </summary>
    public class MemoryFile
    {
        public string FileName;
        public byte[] Content;

        public MemoryFile(string fileName, byte[] content)
        {
            FileName = fileName;
            Content = content;
        }
    }

    public class ZipUtils
    {
        public static List<MemoryFile> unzipToMemory(Stream zip)
        {
            List<MemoryFile> files = new List<MemoryFile>();
            using (ZipArchive archive = new ZipArchive(zip, ZipArchiveMode.Read))
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    MemoryStream mem = new MemoryStream();
                    using (Stream s = entry.Open()) s.CopyTo(mem);
                    files.Add(new MemoryFile(entry.Name, mem.ToArray()));
                }
            return files;
        }

        public static byte[] zipToMemory(List<MemoryFile> files, int level)
        {
            MemoryStream mem = new MemoryStream();
            using (ZipArchive archive = new ZipArchive(mem, ZipArchiveMode.Create, true))
                foreach (MemoryFile f in files)
                    using (Stream s = archive.CreateEntry(f.FileName, level > 5 ? CompressionLevel.Optimal : CompressionLevel.Fastest).Open())
                        s.Write(f.Content, 0, f.Content.Length);
            return mem.ToArray();
        }
    }
}
