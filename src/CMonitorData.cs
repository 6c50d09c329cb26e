namespace UnitedUI
{
    /// <summary>
    /// 모니터링 데이터
    /// </summary>
    class CMonitorData
    {
    }
}
