namespace CompareTool.Diff
{
    public class DiffDeclaration : DiffCode
    {
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="obj1">オブジェクト①。</param>
        /// <param name="obj2">オブジェクト②。</param>
        /// <param name="parentName">親のオブジェクト名。</param>
        public DiffDeclaration(Model.Declaration obj1, Model.Declaration obj2, string parentName) : base(obj1, obj2, parentName)
        {
            // Replaces the name DiffCode took from the Declaration, which is never assigned, with
            // a fixed label.
            this.Name = " (宣言部) ";
        }
    }
}
