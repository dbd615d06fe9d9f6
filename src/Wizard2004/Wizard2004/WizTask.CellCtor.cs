using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class WizTask
    {
        /// <summary>
        /// A visible task of the Gantt chart at the given data-sheet cell, with a bulleted task
        /// label showing the name (the bullet is replaced by SetBullet) and one visible resource
        /// per name; it has no occurrences yet.
        /// </summary>
        public WizTask(IGanttChartPolicy parent, string name, int rowIndex, int colIndex, string[] resourceNames)
        {
            this.parent = parent;
            this.name = name;
            this.rowIndex = rowIndex;
            this.colIndex = colIndex;
            this.occurrences = new SortedList();
            this.visible = true;
            this.TaskLabel = new WizBulletLabel(0, new Bullet("", NewGantt.StringsTable.BulletsPlaceHolder), LabelTypeEnum.Task_Label, this, name, WizColor.FieldColor, ContentAlignment.MiddleLeft);
            this.resources = new Resource[resourceNames.Length];
            for (int i = 0; i < resourceNames.Length; i++)
            {
                resources[i] = new Resource();
                resources[i].Name = resourceNames[i];
                resources[i].Visible = true;
                resources[i].Label = new CenteredWizLabel(LabelTypeEnum.Resource_Label, this, resourceNames[i], WizColor.FieldColor, ContentAlignment.MiddleLeft);
            }
        }
    }
}
