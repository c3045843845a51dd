namespace lorvelor.local.db
{
    /// <summary>
    /// Return codes of SQLiteConnect.Open; only SUCCESS is 0.
    /// </summary>
    public class SQLiteError
    {

        public const int SUCCESS = 0;
        public const int ERR_EXCEPTION = 1; // 예외가 발생했습니다.. 예외를 읽어보세요
        public const int ERR_ASSEMBLYLOADFAIL = 2; // Assembly Dll 로드에 실패 경로 또는 dll에 문제
        public const int ERR_CONNTYPEFAIL = 3; // System.Data.SQLite.SQLiteConnection 클래스 로딩 실패 dll 버전 문제
        public const int ERR_OPENTYPEEFAIL = 4;     // Open 메소드 실패
        public const int ERR_CONNINSTFAIL = 5;     // new 실패
        public const int ERR_FAIL = 200;
    }
}
