namespace DORLELIO.ProjectorManagerCommon
{
    /// <summary>
    /// クラス名：DefaultGroupID
    /// </summary>
    /// <remarks>
    /// デフォルトグループIDを定義する
    /// </remarks>
    public enum DefaultGroupID
    {
        /// <summary>
        /// 項目：ALL
        /// </summary>
        /// <remarks>
        /// 意味：すべてのデバイス
        /// </remarks>
        ALL = 0,

        /// <summary>
        /// 項目：USE
        /// </summary>
        /// <remarks>
        /// 意味：使用中のデバイス
        /// </remarks>
        USE,

        /// <summary>
        /// 項目：NOUSE
        /// </summary>
        /// <remarks>
        /// 意味：未使用デバイス
        /// </remarks>
        NOUSE,

        /// <summary>
        /// 項目：DISCONNECT
        /// </summary>
        /// <remarks>
        /// 意味：切断デバイス
        /// </remarks>
        DISCONNECT,

        /// <summary>
        /// 項目：WARNING
        /// </summary>
        /// <remarks>
        /// 意味：注意（交換灯具/初期清掃）デバイス
        /// </remarks>
        WARNING,

        /// <summary>
        /// 項目：REPLACELAMP
        /// </summary>
        /// <remarks>
        /// 意味：灯具交換済デバイス
        /// </remarks>
        REPLACELAMP
    }

    /// <summary>
    /// クラス名：GroupTypeEnum
    /// </summary>
    /// <remarks>
    /// グループ種別を定義する
    /// </remarks>
    public enum GroupTypeEnum
    {
        /// <summary>
        /// 項目：DEFAULT
        /// </summary>
        /// <remarks>
        /// 意味：デフォルトグループ
        /// </remarks>
        DEFAULT = 0,

        /// <summary>
        /// 項目：SMART
        /// </summary>
        /// <remarks>
        /// 意味：スマートグループ
        /// </remarks>
        SMART = 1,

        /// <summary>
        /// 項目：USER
        /// </summary>
        /// <remarks>
        /// 意味：ユーザーグループ
        /// </remarks>
        USER = 2
    }

    /// <summary>
    /// クラス名：StatusEnum
    /// </summary>
    /// <remarks>
    /// 機器状態を定義する
    /// </remarks>
    public enum StatusEnum
    {
        /// <summary>
        /// 項目：NONE
        /// </summary>
        /// <remarks>
        /// 意味：情報なし
        /// </remarks>
        NONE = 0,

        /// <summary>
        /// 項目：DISCONNECT
        /// </summary>
        /// <remarks>
        /// 意味：切断
        /// </remarks>
        DISCONNECT,

        /// <summary>
        /// 項目：USE
        /// </summary>
        /// <remarks>
        /// 意味：使用中
        /// </remarks>
        USE,

        /// <summary>
        /// 項目：NOUSE
        /// </summary>
        /// <remarks>
        /// 意味：未使用
        /// </remarks>
        NOUSE
    }

    /// <summary>
    /// クラス名：LensConnectorStatusEnum
    /// </summary>
    /// <remarks>
    /// レンズコネクタ状態を定義する
    /// </remarks>
    public enum LensConnectorStatusEnum
    {
        /// <summary>
        /// 項目：NONE
        /// </summary>
        /// <remarks>
        /// 意味：情報なし
        /// </remarks>
        NONE = 0,

        /// <summary>
        /// 項目：NORMAL
        /// </summary>
        /// <remarks>
        /// 意味：正常
        /// </remarks>
        NORMAL,

        /// <summary>
        /// 項目：ERROR
        /// </summary>
        /// <remarks>
        /// 意味：異常
        /// </remarks>
        ERROR
    }

    /// <summary>
    /// クラス名：ThermoSensorStatusEnum
    /// </summary>
    /// <remarks>
    /// サーモセンサタイプを定義する
    /// </remarks>
    public enum ThermoSensorStatusEnum
    {
        /// <summary>
        /// 項目：NONE
        /// </summary>
        /// <remarks>
        /// 意味：無し
        /// </remarks>
        NONE = 0,

        /// <summary>
        /// 項目：NORMAL
        /// </summary>
        /// <remarks>
        /// 意味：正常
        /// </remarks>
        NORMAL,

        /// <summary>
        /// 項目：ERROR
        /// </summary>
        /// <remarks>
        /// 意味：異常
        /// </remarks>
        ERROR
    }

    /// <summary>
    /// クラス名：CoverStatusEnum
    /// </summary>
    /// <remarks>
    /// カバー状態を定義する
    /// </remarks>
    public enum CoverStatusEnum
    {
        /// <summary>
        /// 項目：NONE
        /// </summary>
        /// <remarks>
        /// 意味：情報なし
        /// </remarks>
        NONE = 0,

        /// <summary>
        /// 項目：NORMAL
        /// </summary>
        /// <remarks>
        /// 意味：正常
        /// </remarks>
        NORMAL,

        /// <summary>
        /// 項目：ERROR
        /// </summary>
        /// <remarks>
        /// 意味：異常
        /// </remarks>
        ERROR

    }
    /// <summary>
    /// クラス名：FanStatusEnum
    /// </summary>
    /// <remarks>
    /// ファン状態を定義する
    /// </remarks>
    public enum FanStatusEnum
    {
        /// <summary>
        /// 項目：NONE
        /// </summary>
        /// <remarks>
        /// 意味：情報なし
        /// </remarks>
        NONE = 0,

        /// <summary>
        /// 項目：NORMAL
        /// </summary>
        /// <remarks>
        /// 意味：正常
        /// </remarks>
        NORMAL,

        /// <summary>
        /// 項目：ERROR
        /// </summary>
        /// <remarks>
        /// 意味：異常
        /// </remarks>
        ERROR
    }
    /// <summary>
    /// クラス名：LampStatusEnum
    /// </summary>
    /// <remarks>
    /// ランプ
    /// </remarks>
    public enum LampStatusEnum
    {
        /// <summary>
        /// 項目：NONE
        /// </summary>
        /// <remarks>
        /// 意味：情報なし
        /// </remarks>
        NONE = 0,

        /// <summary>
        /// 項目：NORMAL
        /// </summary>
        /// <remarks>
        /// 意味：正常
        /// </remarks>
        NORMAL = 1,

        /// <summary>
        /// 項目：OBTAIN
        /// </summary>
        /// <remarks>
        /// 意味：状態は灯具交換実施中
        /// </remarks>
        OBTAIN = 2,

        /// <summary>
        /// 項目：REPLACE
        /// </summary>
        /// <remarks>
        /// 意味：状態は灯具交換
        /// </remarks>
        REPLACE = 3,

        /// <summary>
        /// 項目：ERROR
        /// </summary>
        /// <remarks>
        /// 意味：異常
        /// </remarks>
        ERROR = 4,

        /// <summary>
        /// 項目：OBTORREPLACE
        /// </summary>
        /// <remarks>
        /// 意味：状態は初期清掃または交換
        /// </remarks>
        OBTORREPLACE = 5
    }
    /// <summary>
    /// クラス名：FilterStatusEnum
    /// </summary>
    /// <remarks>
    /// フィルタ
    /// </remarks>
    public enum FilterStatusEnum
    {
        /// <summary>
        /// 項目：NONE
        /// </summary>
        /// <remarks>
        /// 意味：情報なし
        /// </remarks>
        NONE = 0,

        /// <summary>
        /// 項目：NORMAL
        /// </summary>
        /// <remarks>
        /// 意味：正常
        /// </remarks>
        NORMAL = 1,

        /// <summary>
        /// 項目：CLEANING
        /// </summary>
        /// <remarks>
        /// 意味：状態はフィルター清掃
        /// </remarks>
        CLEANING = 2,

        /// <summary>
        /// 項目：REPLACE
        /// </summary>
        /// <remarks>
        /// 意味：状態はフィルター交換
        /// </remarks>
        REPLACE = 3,

        /// <summary>
        /// 項目：CLEANORREPLACE
        /// </summary>
        /// <remarks>
        /// 意味：状態はフィルター清掃または交換
        /// </remarks>
        CLEANORREPLACE = 4,

        /// <summary>
        /// 項目：ERROR
        /// </summary>
        /// <remarks>
        /// 意味：異常
        /// </remarks>
        ERROR = 5
    }

    /// <summary>
    /// クラス名：ErrorTypeEnum
    /// </summary>
    /// <remarks>
    /// 障害情報
    /// </remarks>
    public enum ErrorTypeEnum
    {
        /// <summary>
        /// 項目：NONE
        /// </summary>
        /// <remarks>
        /// 意味：情報なし
        /// </remarks>
        NONE = 0,

        /// <summary>
        /// 項目：TEMPERTUREERR
        /// </summary>
        /// <remarks>
        /// 意味：℃異常
        /// </remarks>
        TEMPERTUREERR,

        /// <summary>
        /// 項目：LAMPERR
        /// </summary>
        /// <remarks>
        /// 意味：lampの異常
        /// </remarks>
        LAMPERR,

        /// <summary>
        /// 項目：COVERERR
        /// </summary>
        /// <remarks>
        /// 意味：coverの異常
        /// </remarks>
        COVERERR,

        /// <summary>
        /// 項目：FANERR
        /// </summary>
        /// <remarks>
        /// 意味：fanの異常
        /// </remarks>
        FANERR,

        /// <summary>
        /// 項目：POWERERR
        /// </summary>
        /// <remarks>
        /// 意味：powerの異常
        /// </remarks>
        POWERERR,

        /// <summary>
        /// 項目：SYSTEMERR
        /// </summary>
        /// <remarks>
        /// 意味：systemの異常
        /// </remarks>
        SYSTEMERR,

        /// <summary>
        /// 項目：LENSERR
        /// </summary>
        /// <remarks>
        /// 意味：lens異常
        /// </remarks>
        LENSERR,

        /// <summary>
        /// 項目：FILTERERR
        /// </summary>
        /// <remarks>
        /// 意味：フィルター異常
        /// </remarks>
        FILTERERR,

        /// <summary>
        /// 項目：OTHERERR
        /// </summary>
        /// <remarks>
        /// 意味：その他
        /// </remarks>
        OTHERERR
    }

    /// <summary>
    /// クラス名：ErrorTypeConditionEnum
    /// </summary>
    /// <remarks>
    /// 障害情報
    /// </remarks>
    public enum ErrorTypeConditionEnum
    {
        /// <summary>
        /// 項目：NORMAL
        /// </summary>
        /// <remarks>
        /// 意味：正常
        /// </remarks>
        NORMAL = 0,

        /// <summary>
        /// 項目：ERROR
        /// </summary>
        /// <remarks>
        /// 意味：異常
        /// </remarks>
        ERROR
    }

    /// <summary>
    /// クラス名：TargetTypeEnum
    /// </summary>
    /// <remarks>
    /// Target取得タイプ
    /// </remarks>
    public enum TargetTypeEnum
    {
        /// <summary>
        /// 項目：ALL
        /// </summary>
        /// <remarks>
        /// 意味：全デバイス
        /// </remarks>
        ALL = 0,

        /// <summary>
        /// 項目：USE
        /// </summary>
        /// <remarks>
        /// 意味：進行中デバイス
        /// </remarks>
        USE = 1,

        /// <summary>
        /// 項目：NOUSE
        /// </summary>
        /// <remarks>
        /// 意味：未使用デバイス
        /// </remarks>
        NOUSE = 2,

        /// <summary>
        /// 項目：DISCONNECT
        /// </summary>
        /// <remarks>
        /// 意味：切断デバイス
        /// </remarks>
        DISCONNECT = 3,

        /// <summary>
        /// 項目：ERROR
        /// </summary>
        /// <remarks>
        /// 意味：障害デバイス
        /// </remarks>
        ERROR = 4,

        /// <summary>
        /// 項目：REPLACE
        /// </summary>
        /// <remarks>
        /// 意味：灯具交換デバイス ※灯具：灯具交換中
        /// </remarks>
        REPLACE = 5,

        /// <summary>
        /// 項目：PROJECTORID
        /// </summary>
        /// <remarks>
        /// 意味：プロジェクタID
        /// </remarks>
        PROJECTORID = 6,

        /// <summary>
        /// 項目：PROJECTORNAME
        /// </summary>
        /// <remarks>
        /// 意味：プロジェクタ名
        /// </remarks>
        PROJECTORNAME = 7,

        /// <summary>
        /// 項目：PRODUCTNAME
        /// </summary>
        /// <remarks>
        /// 意味：コメント
        /// </remarks>
        PRODUCTNAME = 8,

        /// <summary>
        /// 項目：PLACE
        /// </summary>
        /// <remarks>
        /// 意味：設置場所
        /// </remarks>
        PLACE = 9,

        /// <summary>
        /// 項目：STATUS
        /// </summary>
        /// <remarks>
        /// 意味：プロジェクタの状態
        /// </remarks>
        STATUS = 10,

        /// <summary>
        /// 項目：ERRORTYPE
        /// </summary>
        /// <remarks>
        /// 意味：障害種別
        /// </remarks>
        ERRORTYPE = 11,

        /// <summary>
        /// 項目：LAMP
        /// </summary>
        /// <remarks>
        /// 意味：灯具
        /// </remarks>
        LAMP = 12,

        /// <summary>
        /// 項目：LAMPTIME
        /// </summary>
        /// <remarks>
        /// 意味：灯具使用時間
        /// </remarks>
        LAMPTIME = 13,

        /// <summary>
        /// 項目：AIRFILTER
        /// </summary>
        /// <remarks>
        /// 意味：エアーフィルタ
        /// </remarks>
        AIRFILTER = 14,

        /// <summary>
        /// 項目：FILTERTIME
        /// </summary>
        /// <remarks>
        /// 意味：フィルターの使用時間
        /// </remarks>
        FILTERTIME = 15
    }


    /// <summary>
    /// クラス名：CompareTypeEnum
    /// </summary>
    /// <remarks>
    /// 比較条件
    /// </remarks>
    public enum CompareTypeEnum
    {
        /// <summary>
        /// 項目：NONE
        /// </summary>
        /// <remarks>
        /// 意味：條件なし
        /// </remarks>
        NONE = 0,

        /// <summary>
        /// 項目：DOWNER
        /// </summary>
        /// <remarks>
        /// 意味：指定値から以下
        /// </remarks>
        DOWNER = 1,

        /// <summary>
        /// 項目：UPPER
        /// </summary>
        /// <remarks>
        /// 意味：指定値から以上
        /// </remarks>
        UPPER = 2
    }
}
