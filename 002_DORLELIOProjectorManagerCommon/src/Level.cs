using System;

namespace DORLELIO.ProjectorManagerCommon {
	
	/// <summary>
	/// ログのレベルを定義するクラスです。
	/// このクラスはイミュータブルです。
	/// </summary>
	public sealed class Level {

		/// <summary>
		/// OFFログレベルを表します。
		/// </summary>
		public static readonly Level Off = new Level(int.MaxValue, "OFF");

		/// <summary>
		/// 致命的な状態を表すログレベルを表します。
		/// </summary>
		public static readonly Level Fatal = new Level(600, "FATAL");

		/// <summary>
		/// エラー状態を表すログレベルを表します。
		/// </summary>
		public static readonly Level Error = new Level(500, "ERROR");

		/// <summary>
		/// デバッグ情報を表すログレベルを表します。
		/// </summary>
		public static readonly Level Debug = new Level(100, "DEBUG");

		/// <summary>
		/// 警告を表すログレベルを表します。
		/// </summary>
		public static readonly Level Warn = new Level(300, "WARN");

		/// <summary>
		/// 情報を表すログレベルを表します。
		/// </summary>
		public static readonly Level Info = new Level(200, "INFO");

		/// <summary>
		/// 全てのレベルを表すログレベルを表します。
		/// </summary>
		public static readonly Level All = new Level(int.MinValue, "ALL");

		/// <summary>
		/// Levels are ordered by this value. Off at int.MaxValue lies above every level and All at
		/// int.MinValue below every level; Debug (100) lies below Info (200).
		/// </summary>
		private readonly int m_levelValue;
		private readonly string m_levelName;
		private readonly string m_levelDisplayName;

		/// <summary>
		/// 初期化を行います。
		/// </summary>
		/// <param name="level">値</param>
		/// <param name="levelName">レベル名</param>
		/// <param name="displayName">表示名</param>
		public Level(int level, string levelName, string displayName) {
			// The display name is required as well. The two-argument constructor always supplies
			// one.
			if (levelName == null) {
				throw new System.ArgumentNullException("levelName");
			}
			if (displayName == null) {
				throw new System.ArgumentNullException("displayName");
			}
			this.m_levelValue = level;
			this.m_levelName = levelName;
			this.m_levelDisplayName = displayName;
		}

		/// <summary>
		/// 初期化を行います。
		/// </summary>
		/// <param name="level">値</param>
		/// <param name="levelName">レベル名</param>
		public Level(int level, string levelName)
			: this(level, levelName, "[" + levelName + "]") {

		}

		/// <summary>
		/// ログレベル名を取得します。
		/// </summary>
		public string Name {
			get {
				return this.m_levelName;
			}
		}

		/// <summary>
		/// ログレベル値を取得します。
		/// </summary>
		public int Value {
			get {
				return this.m_levelValue;
			}
		}

		/// <summary>
		/// ログレベル表示名を取得します。
		/// </summary>
		public string DisplayName {
			get {
				return this.m_levelDisplayName;
			}
		}

	}

}
