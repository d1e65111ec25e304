/*
 * Reads an INI-style text file once, in the constructor, into a dictionary that maps each section
 * to its own key-to-value dictionary. Section names are also kept in a list in the order they were
 * first seen. The lookup methods read only this in-memory copy, so later changes to the file are
 * not seen. GetPrivateProfileInt builds on GetPrivateProfileString, and the path-only constructor
 * reads the file as UTF-8.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;

namespace ORiN2.DummyBase
{
    /// <summary>
    /// Iniファイルの読み込みを行うクラス
    /// </summary>
    public class InifileManager
    {
        /// <summary>
        /// Iniファイル格納用Dictionary
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> _iniData = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>
        /// Iniファイルに記載されているセクション名の一覧
        /// </summary>
        private List<string> _keyList = new List<string>();

        /// <summary>
        /// セクション名検出用の正規表現
        /// </summary>
        private static readonly Regex SECTION_PATTERN = new Regex(@"^\[(.*)\]$");

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="path">iniファイルへのpath</param>
        /// <param name="encoding">Text エンコード情報</param>
        public InifileManager(string path, Encoding encoding)
        {
            // The file is parsed right away, so a missing or unreadable path makes the constructor
            // throw.
            Load(path, encoding);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InifileManager(string path) : this(path, System.Text.Encoding.UTF8) { }

        /// <summary>
        /// iniファイルを読み込む
        /// </summary>
        private void Load(string path, Encoding encode)
        {
            using (var sr = new StreamReader(path, encode))
            {
                string line = string.Empty;
                // Stays null until the first header appears, so key lines before any section are
                // ignored.
                Dictionary<string, string> section = null;
                while ((line = sr.ReadLine()) != null)
                {
                    //セクションの確認
                    Match m = SECTION_PATTERN.Match(line);

                    // The header must fill the whole line, because the text is not trimmed first.
                    // For example, "[A]" matches, but " [A]" and "[A] ;x" do not, and "[]" creates
                    // a section with an empty name.
                    if (m.Success)
                    {
                        //セクションが検出できた場合は、新しいsectionを作成する。
                        section = new Dictionary<string, string>();

                        //セクション名を登録
                        string secName = m.Groups[1].Value;
                        if (!_iniData.ContainsKey(secName))
                        {
                            _keyList.Add(secName);
                        }
                        _iniData[secName] = section;
                    }
                    else if (section != null)
                    {
                        //Keyの確認、key name, valueを取得
                        string[] kvString = line.Split(new char[] { '=' }, 2);
                        // Splitting into at most two parts keeps any later '=' in the value, so
                        // "u=a=b" gives the key "u" and the value "a=b". Lines without '=' are
                        // skipped.
                        if (kvString.Length == 2)
                        {
                            string key = kvString[0].Trim();
                            string val = kvString[1].Trim();
                            // Keys that are empty or start with '#' are dropped. A line starting
                            // with ';' is still read as a key.
                            if (key.Length != 0 && !key.StartsWith("#"))
                            {
                                // Within a section, a repeated key keeps the value from its last
                                // line.
                                section[key] = val;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 指定したアプリケーションに属し、テキスト ファイルで指定した指定したキー名に関連付けられている文字列を取得する
        /// </summary>
        public string GetPrivateProfileString(string appName, string keyName, string defaultValue = "")
        {
            // Key and section matching is case-sensitive, because the dictionaries use the default
            // string comparer.
            if (_iniData.ContainsKey(appName) == false || _iniData[appName].ContainsKey(keyName) == false)
            {
                return defaultValue;
            }

            return _iniData[appName][keyName];
        }

        /// <summary>
        /// 指定したアプリケーションに属し指定したキー名に関連付けられている整数を取得する
        /// </summary>
        public int GetPrivateProfileInt(string appName, string keyName, int defaultValue = 0)
        {
            // A missing key yields "", which fails to parse, so the caller's default is returned.
            string val = GetPrivateProfileString(appName, keyName, "");
            int num;

            // Plain integers such as "42" parse. Values like "1.5" or "0x10" fall back to
            // defaultValue.
            if (int.TryParse(val, out num))
            {
                return num;
            }

            return defaultValue;
        }

        /// <summary>
        /// 初期化ファイルに含まれるすべてのセクション名を示す文字列配列を返す。セクションがない場合は空の配列を返す
        /// </summary>
        public string[] GetPrivateProfileSectionNames()
        {
            // Returns a copy, so callers cannot change the stored list. The array is empty when
            // the file has no sections.
            return _keyList.ToArray();
        }
    }
}
