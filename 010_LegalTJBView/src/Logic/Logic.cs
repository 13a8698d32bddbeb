// 名前空間 Legal.TJBView.Logic：010 のビュー（Fudousan/View）と IMainWindow が using する。
// 今あるコードはこの名前空間の型を使っていないので、宣言だけです。
namespace Legal.TJBView.Logic
{
}
