/*
 * Describes progress as a chain of step nodes, each holding a percent, an index and at most one
 * child.
 */
using System;

namespace Core.Model
{
    /// <summary>
    /// 进度步骤，子步骤为同类节点
    /// </summary>
    public class StepInfo<T> where T : struct, Enum
    {
        public T Name { get; set; }
        public double Percent { get; set; }
        /// <summary>
        /// 序号，如拆分后的第几部分（从 0 开始）
        /// </summary>
        public int Index { get; set; }
        public StepInfo<T> Child { get; set; }

        /// <summary>
        /// 把本节点及其子节点转换为另一种步骤枚举，步骤按数值对应
        /// </summary>
        public StepInfo<TOther> To<TOther>() where TOther : struct, Enum
        {
            // Enum.ToObject converts by numeric value, so CS_TranslateStep.Generate (2) becomes
            // CS_MergeTranslateStep.Merge. The copy recurses down Child until it reaches null.
            return new StepInfo<TOther>
            {
                Name = (TOther)Enum.ToObject(typeof(TOther), Name),
                Percent = Percent,
                Index = Index,
                Child = Child?.To<TOther>(),
            };
        }
    }
}
