/*
 * Keeps a list of update entries and decides whether any local file under a base directory differs
 * from what an entry expects. updateIndex holds the entries, and its needUpdate asks each
 * updateItem in list order, stopping at the first that reports a mismatch. An updateItem first
 * checks that its target file exists, then, depending on its type string, compares the file's
 * product version or creation time with its stored value. Both needUpdate methods catch
 * exceptions, write them to Trace and return false. getPath joins a prefix onto each entry's name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;

namespace lorvelor.util.updater
{
    /// <summary>
    /// 更新情報管理クラス
    /// つまり、これは更新すべきファイル一覧を保持する
    /// </summary>
    public class updateIndex
    {
        /// <summary>
        /// 更新項目一覧
        /// </summary>
        List<updateItem> mItems;

        /// <summary>
        /// 更新項目一覧を取得、項目がない場合はnullを返す
        /// </summary>
        public updateItem[] Items
        {
            get
            {
                if( mItems != null && mItems.Count > 0 )
                {
                    // ToArray builds a new array, so changing the returned array does not change
                    // the list, though the entries themselves are shared.
                    return mItems.ToArray();
                }
                // An empty list also gives null rather than an empty array, so callers must check
                // for null.
                return null;
            }
            // Assignment appends to the existing entries instead of replacing them, so setting it
            // twice accumulates both sets; a null or empty array leaves the list unchanged.
            set
            {
                if( value != null && value.Length > 0 )
                {
                    if( mItems == null )
                    {
                        mItems = new List<updateItem>();
                    }

                    foreach( updateItem item in value )
                    {
                        mItems.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// 各アイテムのパスのみを連結した配列を得る
        /// </summary>
        /// <returns>連結パス配列 nullが返る場合もある</returns>
        public string[] getPath( string prefix )
        {
            if (mItems != null && mItems.Count > 0)
            {
                // The result keeps entry order, so ret[i] belongs to this[i].
                string[] ret = new string[mItems.Count];
                for (int i = 0; i < mItems.Count; i++)
                {
                    ret[i] = mItems[i].getPath(prefix);
                }
                return ret;
            }
            return null;
        }

        public int Count
        {
            get
            {
                if (mItems == null)
                {
                    return 0;
                }
                return mItems.Count;
            }
            set
            {
            }
        }
        public updateItem this[int idx]
        {
            get
            {
                // An index at or past the count, or any index when there are no entries, gives
                // null.
                if (mItems != null && idx < mItems.Count)
                {
                    return mItems[idx];
                }
                return null;
            }
            set
            {
            }
        }
        public bool needUpdate(string baseDir)
        {
            try
            {
                if (mItems != null && mItems.Count > 0)
                {
                    for (int i = 0; i < mItems.Count; i++)
                    {
                        // The first mismatch ends the loop, so later entries are neither checked
                        // nor traced.
                        if (mItems[i].needUpdate(baseDir))
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception is reported as no update needed.
                Trace.WriteLine(ex);
            }
            return false;
        }
        public updateIndex()
        {
        }
    }

    /// <summary>
    /// updateItem ( updateIndexのitemsエレメントに所属する個別情報を管理 )
    /// </summary>
    [Serializable]
    public class updateItem
    {
        /// <summary>
        /// 名前（パス）
        /// </summary>
        string mName;
        public string Name
        {
            get
            {
                return mName;
            }
            set
            {
                mName = value;
            }
        }

        /// <summary>
        /// 格納先パス
        /// </summary>
        string mTargetPath;

        /// <summary>
        /// タイプ ( runVersion | creation )
        /// </summary>
        string mType;

        public string Type
        {
            get
            {
                return mType;
            }
            set
            {
                mType = value;
            }
        }
        /// <summary>
        /// バージョン指定
        /// </summary>
        string mValue;
        public string Value
        {
            get
            {
                return mValue;
            }
            set
            {
                mValue = value;
            }
        }
        public string TargetPath
        {
            get
            {
                return mTargetPath;
            }
            set
            {
                mTargetPath = value;
            }
        }
        /// <summary>
        /// 更新が必要かチェックする
        /// </summary>
        /// <param name="baseDir">基準ディレクトリ</param>
        public bool needUpdate(string baseDir)
        {
            try
            {
                // An entry without a target path never asks for an update.
                if ( mTargetPath != null && mTargetPath.Length > 0 )
                {
                    // Joined with a backslash, so baseDir "C:\app" and target "bin\x.dll" give
                    // "C:\app\bin\x.dll"; a baseDir already ending in a backslash gives a doubled
                    // separator.
                    string path = baseDir + @"\" + mTargetPath;
                    Trace.WriteLine(ToString());
                    Trace.WriteLine("Check update target. " + path);
                    FileInfo file = new FileInfo(path);
                    // A missing file needs an update whatever the type is.
                    if (file.Exists == false)
                    {
                        Trace.WriteLine("Target not exists. not match");
                        return true;
                    }

                    // The type comparison is exact and case-sensitive; any other type gets only
                    // the existence check.
                    if (mType == "runVersion")
                    {
                        // バージョン文字列確認
                        string verStr = System.Diagnostics.FileVersionInfo.GetVersionInfo(path).ProductVersion;
                        if (verStr != mValue)
                        {
                            Trace.WriteLine("Version check. not match");
                            return true;
                        }
                    }
                    else if (mType == "creation")
                    {
                        // 作成日時確認
                        DateTime creation;
                        // Parsing follows the current culture; a null or unparseable value throws
                        // and ends up returning false below.
                        creation = DateTime.Parse(mValue);
                        TimeSpan span = creation - file.CreationTime;
                        // Only a file older than expected counts: expected 10:05 and file 10:03
                        // give 2 minutes, so an update is needed; a newer file gives a negative
                        // span, and a gap under one minute is tolerated.
                        if (span.TotalMinutes >= 1)
                        {
                            Trace.WriteLine("File creation time. not match");
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }
        /// <summary>
        /// パス連結情報を返す
        /// </summary>
        public string getPath(string prefix)
        {
            // No separator is added, so prefix "upd/" and name "a.dll" give "upd/a.dll"; a null
            // prefix acts as empty.
            return prefix + mName;
        }

        public override string ToString()
        {
            // Used as the first trace line of each check.
            return "name:" + mName + " , target:" + mTargetPath + " , type:" + mType + " , value:" + mValue;
        }
    }
}
