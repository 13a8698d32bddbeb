/*
 * Wraps one local path string and uses System.IO for everything done with it: finding well-known
 * folders, reading and writing files, copying, moving, deleting and listing. Most instance members
 * resolve the stored path through AbsoluteFile first. A relative path is therefore taken against
 * the process's current directory at the moment of each call, not at construction. The writers and
 * copy methods create missing parent directories before opening the target. Directory deletion
 * resets file attributes in every subfolder before removing the tree.
 */
using System;
using System.Text;
using System.IO;
using System.Windows;

namespace Legal.Guardian.AppUpdate.Net
{
  /// <summary>
  /// ローカルファイルのファイルパス
  /// </summary>
  public class FilePath : IEquatable<FilePath>
  {
    /// <summary>
    /// Path as given, minus one trailing backslash when built from a single string; it may be
    /// relative.
    /// </summary>
    string mPath;

    #region 静的なメソッド

    public static string CombinePath(string parentPath, string childPath)
    {
      return Path.Combine(parentPath, childPath);
    }

    public static FilePath GetTempFilePath()
    {
      return new FilePath(Path.GetTempFileName());
    }

    public static string WinTempDir
    {
      get
      {
        return Path.GetTempPath();
      }
    }

    public static string WinSysDriveRoot
    {
      get
      {
        return Path.GetPathRoot(Environment.SystemDirectory);
      }
    }

    public static string GetParentDirectory(string path)
    {
      return Path.GetDirectoryName(path);
    }

    public static string WinUserAppDataRoot
    {
      get
      {
        return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData); //"AppDataRoaming";
      }
    }

    public static string WinSysDir
    {
      get
      {
        return Environment.GetFolderPath(Environment.SpecialFolder.System);
      }
    }

    public static string WinProgramFilesDir
    {
      get
      {
        return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles); //"ProgramFiles";
      }
    }

    public static string MyDocuments
    {
      get
      {
        return Environment.GetFolderPath(Environment.SpecialFolder.Personal); // "Personal";
      }
    }

    public static string Desktop
    {
      get
      {
        return Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory); // "Desktop";
      }
    }

    /// <summary>
    /// Taken as the parent of the Documents folder.
    /// </summary>
    public static string UserRootDir
    {
      get
      {
        return GetParentDirectory(MyDocuments);
      }
    }

    public static string CurrentDirectory
    {
      get
      {
        return Environment.CurrentDirectory;
      }
    }

    #endregion

    public FilePath(string pathname)
    {
      if (pathname == null)
      {
        throw new System.ArgumentNullException();
      }

      // Drops one trailing backslash, so "C:\work\" becomes "C:\work" and FileName then returns
      // "work" rather than an empty string.
      if (pathname.EndsWith("\\"))
      {
        mPath = pathname.Substring(0, pathname.Length - 1);
      }
      else
      {
        mPath = pathname;
      }
    }

    public FilePath(string parent, string child)
    {
      if (child == null)
      {
        throw new System.ArgumentNullException();
      }

      // An empty parent means the current directory, fixed at construction; a null parent keeps
      // the child as the whole path.
      if (parent != null)
      {
        if (parent.Equals(""))
        {
          mPath = Path.Combine(Directory.GetCurrentDirectory(), child);
        }
        else
        {
          mPath = Path.Combine(parent, child);
        }
      }
      else
      {
        mPath = child;
      }
    }

    /// <summary>
    /// The parent's absolute path is used, so the result is absolute even when the parent was built
    /// from a relative path.
    /// </summary>
    public FilePath(FilePath parent, string child)
    {
      //親に対する子の形式
      mPath = Path.Combine(parent.AbsoluteFile, child);
    }

    public FilePath(Uri uri)
    {
      if (uri == null)
      {
        throw new ArgumentNullException();
      }

      if (!uri.IsFile)
      {
        throw new ArgumentException("fileスキームではない");
      }

      mPath = uri.LocalPath;
    }

    #region IEquatable<FilePath> メンバ

    public bool Equals(FilePath other)
    {
      if (other == null) return false;
      // Full paths are compared ignoring case, so "c:\A.txt" and "C:\a.txt" are equal.
      return AbsoluteFile.Equals(other.AbsoluteFile, 
      StringComparison.OrdinalIgnoreCase);
    }

    #endregion


    /// <summary>
    /// ファイルパスをUriオブジェクトに変換する
    /// </summary>
    public Uri ToUri()
    {
      return new Uri(mPath);
    }

    public Stream GetInputStream()
    {
      return new FileStream(AbsoluteFile, FileMode.Open, FileAccess.Read, FileShare.Read);
    }

    /// <summary>
    /// 入力ストリームをS-JIS変換の入力ストリームリーダー
    /// </summary>
    public TextReader GetInputTextReaderSJIS()
    {
      return new StreamReader(GetInputStream(),
        Encoding.GetEncoding(932));
    }

    public Stream CreateOutputStream()
    {
      // 親ディレクトリ自体が存在しないのであれば、親ディレクトリを作ってから、
      // やること
      FilePath p = ParentFile;
      // Parent folders are created first because FileStream does not create them; FileMode.Create
      // then truncates any existing file.
      if (p != null && !p.IsDirectory)
      {
        p.MakeDirs();
      }

      return new FileStream(AbsoluteFile, FileMode.Create, FileAccess.Write, FileShare.Write);
    }

    public TextWriter CreateOutputTextWriterSJIS()
    {
      return new StreamWriter(CreateOutputStream(), Encoding.GetEncoding(932));
    }

    /// <summary>
    /// The file is created if absent and opened exclusively. It is removed when the returned stream
    /// is closed.
    /// </summary>
    public Stream OpenDeleteOnClose()
    {
      int bufferSize = 4096;
      return new FileStream(AbsoluteFile, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None,
      bufferSize, FileOptions.DeleteOnClose);
    }

    public string Parent
    {
      get
      {
        return Path.GetDirectoryName(mPath);
      }
    }

    public FilePath ParentFile
    {
      get
      {
        var p = Path.GetDirectoryName(mPath);
        // Null for a root or a bare file name, which lets callers skip directory creation there.
        if (string.IsNullOrEmpty(p))
        {
          return null;
        }
        else
        {
          return new FilePath(p);
        }
      }
    }

    public string AbsoluteFile
    {
      get
      {
        return Path.GetFullPath(mPath);
      }
    }

    /// <summary>
    /// ファイルもしくはディレクトリを削除する
    /// </summary>
    public void Delete()
    {
      // A path that exists as neither file nor directory is left alone without error.
      if (IsDirectory)
      {
        DeleteDirs();
      }
      else if (IsFile)
      {
        DeleteFile();
      }
    }

    public void DeleteFile()
    {
      File.Delete(AbsoluteFile);
    }

    public void DeleteDirs()
    {
      if (!IsDirectory)
      {
        return;
      }

      HardDirectoryDelete(AbsoluteFile);
    }

    /// <summary>
    /// バイナリとしてファイルを全部読む
    /// </summary>
    public byte[] ReadAllBytes()
    {
      return File.ReadAllBytes(AbsoluteFile);
    }

    /// <summary>
    /// このパスがディレクトリかどうか
    /// </summary>
    public bool IsDirectory
    {
      get
      {
        return Directory.Exists(AbsoluteFile);
      }
    }

    /// <summary>
    /// このパスがファイルかどうか
    /// </summary>
    public bool IsFile
    {
      get
      {
        // Anything that exists and is not a directory counts as a file.
        if (this.IsExists && !this.IsDirectory)
        {
          return true;
        }

        return false;
      }
    } 

    public bool IsExists
    {
      get
      {
        var r = File.Exists(AbsoluteFile);
        if (!r)
        {
          r = Directory.Exists(AbsoluteFile);
        }

        return r;
      }
    }

    public string[] GetFileList()
    {
      // Directory.GetFiles throws when the directory is missing. The loop keeps only names, so
      // "C:\d\a.txt" is returned as "a.txt".
      var r = Directory.GetFiles(AbsoluteFile);
      if (r.Length < 1)
      {
        return new string[0];
      }

      string[] f = new string[r.Length];
      for (int i = 0; i < r.Length; i++)
      {
        f[i] = Path.GetFileName(r[i]); //白ファイル名のみ格納
      }

      return f;
    }

    public string[] GetSubDirectoryList()
    {
      var r = Directory.GetDirectories(AbsoluteFile);
      if (r.Length < 1)
      {
        return new string[0];
      }

      string[] f = new string[r.Length];
      for (int i = 0; i < r.Length; i++)
      {
        f[i] = Path.GetFileName(r[i]); //白フォルダ名のみ格納
      }

      return f;
    }

    /// <summary>
    /// Any failure is reported as false instead of an exception; an already existing directory also
    /// returns true.
    /// </summary>
    public bool MakeDirs()
    {
      try
      {
        if (!this.IsDirectory)
        {
          Directory.CreateDirectory(this.AbsoluteFile);
        }

        return true;
      }
      catch
      {
        return false;
      }
    }


    /// <summary>
    /// ディレクトリごとファイルを削除する
    /// </summary>
    /// アクセス権とかイロイロ突破して削除するので気をつけましょう
    private void HardDirectoryDelete(string source)
    {
      try
      {
        if (!Directory.Exists(source)) return;
        DirectoryInfo s = new DirectoryInfo(source);
        // Attributes are reset to Normal on the folder and on each file, since a read-only entry
        // would stop the recursive delete. Subfolders are handled first in the same way.
        s.Attributes = FileAttributes.Normal;

        // get the files

        FileInfo[] fi = s.GetFiles();
        foreach (FileInfo f in fi)
        {
          f.Attributes = FileAttributes.Normal;
        }

        // sub-folders
        DirectoryInfo[] di = s.GetDirectories();
        foreach (DirectoryInfo d in di)
        {
          //フォルダに対して処理をかける
          HardDirectoryDelete(Path.Combine(source, d.Name));
        }

        s.Delete(true);
      }
      catch (Exception err)
      {
        throw err;
      }
    }

    public string FileName
    {
      get
      {
        return Path.GetFileName(AbsoluteFile);
      }
    }

    public void CopyFileToDir(string destDir, bool overwrite)
    {
      // Only an existing file may be copied; anything else raises a bare Exception.
      if (!IsFile)
      {
        throw new Exception();
      }

      FilePath dest = new FilePath(destDir);
      if (!dest.IsDirectory)
      {
        dest.MakeDirs();
      }

      FilePath destFile = new FilePath(dest, FileName);
      // With overwrite false, File.Copy throws if the target file already exists.
      File.Copy(AbsoluteFile, destFile.AbsoluteFile, overwrite);
    }

    /// <summary>
    /// ファイルのコピー
    /// </summary>
    /// <param name="destFile">コピー先名</param>
    /// <param name="overwrite">上書きを許可するかどうか</param>
    public void CopyFile(string destFile, bool overwrite)
    {
      if (!IsFile)
      {
        throw new Exception();
      }

      FilePath dest = new FilePath(destFile);
      FilePath parent = dest.ParentFile;

      if (parent != null && !parent.IsDirectory)
      {
        parent.MakeDirs();
      }

      File.Copy(AbsoluteFile, dest.AbsoluteFile, overwrite);
    }

    public bool RenameTo(FilePath dest)
    {
      // Returns false only when nothing exists at the path; a failed move throws instead.
      if (!IsExists)
      {
        return false;
      }

      if (IsDirectory)
      {
        Directory.Move(AbsoluteFile, dest.AbsoluteFile);
      }
      else
      {
        File.Move(AbsoluteFile, dest.AbsoluteFile);
        return true;
      }

      return true;
    }

    public DateTime? LastModified
    {
      get
      {
        // Null when the path is not an existing file or reading the time fails. The setter
        // likewise ignores null, non-files and errors.
        try
        {
          if (IsFile)
          {
            FileInfo f = new FileInfo(AbsoluteFile);
            return f.LastWriteTime;
          }

          return null;
        }
        catch
        {
          return null;
        }
      }

      set
      {
        try
        {
          if (value.HasValue && IsFile)
          {
            FileInfo f = new FileInfo(AbsoluteFile);
            f.LastWriteTime = value.Value;
          }
        }
        catch
        {
        }
      }
    }

    /// <summary>
    /// テンポラリファイル名で同じ名前がなければ使用する
    /// </summary>
    public FilePath MakeFamilyTempFilePath()
    {
      string thisPath = AbsoluteFile;
      int i;
      // Tries "<path>.tmp0" through "<path>.tmp9999" and returns the first name that does not
      // exist, e.g. "C:\a\b.txt.tmp0". The name is only checked, not reserved. An
      // ApplicationException follows once all 10000 names are taken.
      for (i = 0; i < 10000; i++)
      {
        string nextPath = thisPath + ".tmp" + i.ToString();
        FilePath filePath = new FilePath(nextPath);
        if (!filePath.IsExists)
        {
          return filePath;
        }
      }

      string errMessage = thisPath + "に対するテンポラリファイル名が作成できません";
      throw new ApplicationException(errMessage);
    }

    /// <summary>
    /// ファイルのバイト数を取得する
    /// </summary>
    public long Length
    {
      get
      {
        // -1 signals that the size could not be read, such as for a missing file or a directory.
        try
        {
          FileInfo f = new FileInfo(AbsoluteFile);
          return f.Length;
        }
        catch
        {
          return -1;
        }
      }
    }

  }
}
