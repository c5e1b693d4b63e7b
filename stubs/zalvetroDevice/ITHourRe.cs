// Stand-in for the scale driver library's ZALVETRODll.ITHourRe (not available): the hourly
// report record as SavePackageClass.HourReSave reads it.
namespace ZALVETRODll
{
    public interface ITHourRe
    {
        int Count { get; }
        void Next(int index);
        double Hour0 { get; } double Hour1 { get; } double Hour2 { get; } double Hour3 { get; }
        double Hour4 { get; } double Hour5 { get; } double Hour6 { get; } double Hour7 { get; }
        double Hour8 { get; } double Hour9 { get; } double Hour10 { get; } double Hour11 { get; }
        double Hour12 { get; } double Hour13 { get; } double Hour14 { get; } double Hour15 { get; }
        double Hour16 { get; } double Hour17 { get; } double Hour18 { get; } double Hour19 { get; }
        double Hour20 { get; } double Hour21 { get; } double Hour22 { get; } double Hour23 { get; }
    }
}
