using System.Reflection;

// アセンブリのバージョン(バージョン情報に表示する。データベースのバージョンと同じ1.0)
[assembly: AssemblyVersion("1.0.0.0")]
