// 014 的 Indoor、ShowNote 引用此命名空间，但不用其中的类型；数据访问在 EvreTix.SQLDAL。
namespace EvreTix.DAL
{
}
