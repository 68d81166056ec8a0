/*
 * Saves and loads one cache object as a file: the serialized XML is the single entry of a zip
 * archive, and the archive is encrypted as a whole. Saving builds the zip in a temporary file
 * beside the target, encrypts its bytes into the target and deletes the temporary file whether or
 * not this succeeds. Loading decrypts the file, opens the zip in memory and deserializes its first
 * entry. Both paths use XmlDataResolver, so the type names written on saving must resolve on
 * reading.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Xml;
using C1.Zip;
using CompareTool.Classes;
using CompareTool.Exceptions;

namespace CompareTool.Cache
{
    /// <summary>
    /// 汎用的に利用します
    /// </summary>
    class XmlManager
    {
        /// <summary>
        /// The assembly whose reference graph XmlDataResolver walks each time a serializer is
        /// built.
        /// </summary>
        static readonly Assembly assembly = Assembly.GetExecutingAssembly();

        /// <summary>
        /// 各キャッシュ用クラスを保存します
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <param name="tempZipFileName"></param>
        /// <param name="encryptedFileName"></param>
        /// <returns></returns>
        public static async Task SaveXmlFileAsync<T>(T data, string tempZipFileName, string encryptedFileName) where T : class
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(T),
                new DataContractSerializerSettings()
                {
                    DataContractResolver = new XmlDataResolver(assembly)
                }
            );

            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings
            {
                Encoding = System.Text.Encoding.UTF8,
                Indent = true,
                IndentChars = "\t",
                NewLineOnAttributes = false,
                WriteEndDocumentOnClose = true,
                NamespaceHandling = NamespaceHandling.OmitDuplicates,
                CheckCharacters = true,
                Async = true
            };

            try
            {
                using (var zip = new C1ZipFile(tempZipFileName, true))
                {
                    using (var ms = new MemoryStream())
                    {
                        try
                        {
                            using (XmlWriter sw = XmlWriter.Create(ms, xmlWriterSettings))
                            {
                                serializer.WriteObject(sw, data);
                                await sw.FlushAsync();
                                await ms.FlushAsync();
                                ms.Position = 0;   // ZipにAddする前は必ずストリームの位置を先頭に戻す
                                // The entry is named after the target file, so target i.en1 gives
                                // entry i.en1.xml.
                                zip.Entries.Add(ms, System.IO.Path.GetFileName(encryptedFileName) + ".xml");

                            }
                        }
                        catch (Exception)
                        {
                            // The exception is rethrown to the caller, and the finally block below
                            // still deletes the temporary zip.
                            await ms.FlushAsync();
                            throw;
                        }
                    }
                }

                // 暗号化
                var encryptedData = await Crypto.EncryptBytes_AesAsync(await FileUtil.ReadAllBytesAsync(tempZipFileName));

                // The target is written only after the zip has been closed and read back, so a
                // failure while building the zip leaves the previous target file untouched.
                await FileUtil.WriteAllBytesAsync(encryptedFileName, encryptedData);
            }
            finally
            {
                // Runs on success and on failure; File.Delete ignores a temporary file that was
                // never created.
                File.Delete(tempZipFileName);
            }
        }


        /// <summary>
        /// 各キャッシュ用クラスを読み出します
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="cachePath"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static async Task<T> LoadXmlFileAsync<T>(string cachePath, string fileName) where T : class
        {
            // Path.Combine returns fileName unchanged when it is already rooted, as it is when
            // FileData.LoadAsync calls.
            string path = Path.Combine(cachePath, fileName);
            
            var settings = new DataContractSerializerSettings
            {
                DataContractResolver = new XmlDataResolver(assembly)
            };

            var xmlReaderSettings = new XmlReaderSettings()
            {
                Async = true,
                CloseInput = true
            };

            var serializer = new DataContractSerializer(typeof(T), settings);
            
            try
            {
                byte[] encryptedData = await FileUtil.ReadAllBytesAsync(path).ConfigureAwait(false);
                    
                // An empty file counts as no data and is not passed to the decryptor.
                if (encryptedData.Length == 0)
                {
                    return null;
                }

                var decryptedData = await Crypto.DecryptBytes_AesAsync(encryptedData).ConfigureAwait(false);

                using (var ms = new MemoryStream(decryptedData))
                {
                    using (var zip = new C1ZipFile(ms))
                    {
                        // Only the first entry is read, and an archive without entries counts as
                        // no data.
                        if (zip.Entries.Count == 0)
                        {
                            return null;
                        }

                        using (var or = XmlReader.Create(zip.Entries[0].OpenReader(), xmlReaderSettings))
                        {
                            return (T)serializer.ReadObject(or);
                        }
                    }
                }

            }
            catch (CryptographicException)
            {
                // Decryption failures and a missing file both become null, which IndexData and
                // FileData treat as a miss; other errors, such as a serialization failure, reach
                // the caller.
                return null;
            }
            catch (FileNotFoundException)
            {
                return null;
            }
        }
    }
}
