/*
 * Reads and sets the ReadOnly attribute of files and directories that already exist. Each method
 * first checks that the path exists as the expected kind. A directory passed to a file method
 * throws FileNotFoundException, and a file passed to a directory method throws
 * DirectoryNotFoundException.
 */
using System.IO;

namespace QuaraTro.IO {
	public class ReadOnlyHelper
	{
		/// <summary>
		/// 判断文件是否为只读
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public static bool IsFileReadOnly(string path) {
			if (File.Exists(path))
			{
				FileInfo fi = new FileInfo(path);
				// Masks out every other attribute, so Hidden or Archive bits don't change the
				// result.
				return (fi.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly;
			}
			else
				throw new System.IO.FileNotFoundException(string.Format("file {0} is not exist", path));
		}

		/// <summary>
		/// 获取文件夹是否为只读
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public static bool IsDirectoryReadOnly(string path)
		{
			if (Directory.Exists(path))
			{
				DirectoryInfo di = new DirectoryInfo(path);
				return (di.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly;
			}
			else
				throw new DirectoryNotFoundException(string.Format("directory {0} is not exist", path));
		}

		/// <summary>
		/// 设置文件只读属性
		/// </summary>
		/// <param name="path"></param>
		/// <param name="readOnly"></param>
		public static void SetFileReadOnly(string path, bool readOnly)
		{
			if (File.Exists(path))
			{
				FileInfo fi = new FileInfo(path);
				// Only the ReadOnly bit is switched, because OR and AND-NOT keep the other
				// attributes; clearing it on Archive|ReadOnly leaves Archive.
				if (readOnly)
					fi.Attributes |= FileAttributes.ReadOnly;
				else
					fi.Attributes &= (~FileAttributes.ReadOnly);
			}
			else
				throw new FileNotFoundException(string.Format("file {0} is not exist", path));
		}

		/// <summary>
		/// 设置目录只读属性
		/// </summary>
		/// <param name="path"></param>
		/// <param name="readOnly"></param>
		public static void SetDirectoryReadOnly(string path, bool readOnly)
		{
			if (Directory.Exists(path))
			{
				DirectoryInfo di = new DirectoryInfo(path);
				if (readOnly)
					di.Attributes |= FileAttributes.ReadOnly;
				else
					di.Attributes &= (~FileAttributes.ReadOnly);
			}
			else
				throw new DirectoryNotFoundException(string.Format("directory {0} is not exist", path));
		}
	}
}
