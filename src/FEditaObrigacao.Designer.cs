namespace CydaLor
{
	partial class FEditaObrigacao
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.panelExterno = new System.Windows.Forms.Panel();
			this.panelBotoes = new System.Windows.Forms.Panel();
			this.label8 = new System.Windows.Forms.Label();
			this.btCancelar = new System.Windows.Forms.Button();
			this.btSalvar = new System.Windows.Forms.Button();
			this.panelPrincipal = new System.Windows.Forms.Panel();
			this.panelComplementar = new System.Windows.Forms.Panel();
			this.ckAvisarUsuarioAposVencimento = new System.Windows.Forms.CheckBox();
			this.ckAvisarClienteAposVencimento = new System.Windows.Forms.CheckBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.tbDiasSegundoAviso = new GRBase.components.NumericTextBox();
			this.ckAvisarUsuario = new System.Windows.Forms.CheckBox();
			this.ckAvisarCliente = new System.Windows.Forms.CheckBox();
			this.panel4 = new System.Windows.Forms.Panel();
			this.rbNaoObrigatorio = new System.Windows.Forms.RadioButton();
			this.rbObrigatorio = new System.Windows.Forms.RadioButton();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.tbObservacoes = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.tbDiasPrimeiroAviso = new GRBase.components.NumericTextBox();
			this.panelClientes = new System.Windows.Forms.Panel();
			this.cbMarcaClientes = new System.Windows.Forms.CheckBox();
			this.gridClientes = new System.Windows.Forms.DataGridView();
			this.Selecionado = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.NomeDoCliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CnpjCpfDoCliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Email = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Dia = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.MesInicial = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.AnoInicial = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clienteObrigacaoBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.ckMostrarMarcados = new System.Windows.Forms.CheckBox();
			this.label10 = new System.Windows.Forms.Label();
			this.panelRecorrencia = new System.Windows.Forms.Panel();
			this.panelCriterio = new System.Windows.Forms.FlowLayoutPanel();
			this.rbDiaUtil = new System.Windows.Forms.RadioButton();
			this.rbDiaFixo = new System.Windows.Forms.RadioButton();
			this.ckIncluirSabados = new System.Windows.Forms.CheckBox();
			this.ckIncluirDomingos = new System.Windows.Forms.CheckBox();
			this.pnPrazo = new System.Windows.Forms.Panel();
			this.label13 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.tbMesInicial = new System.Windows.Forms.NumericUpDown();
			this.tbAnoInicial = new System.Windows.Forms.NumericUpDown();
			this.tbDia = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.ckPrazoPorCliente = new System.Windows.Forms.CheckBox();
			this.panelTratamento = new System.Windows.Forms.GroupBox();
			this.rbAdiar = new System.Windows.Forms.RadioButton();
			this.rbAntecipar = new System.Windows.Forms.RadioButton();
			this.cbPeriodicidade = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lbCriterio = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.panelTop = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rbRecorrente = new System.Windows.Forms.RadioButton();
			this.rbSimples = new System.Windows.Forms.RadioButton();
			this.label14 = new System.Windows.Forms.Label();
			this.cbTipo = new System.Windows.Forms.ComboBox();
			this.chAtivo = new System.Windows.Forms.CheckBox();
			this.label19 = new System.Windows.Forms.Label();
			this.tbNome = new System.Windows.Forms.TextBox();
			this.panelExterno.SuspendLayout();
			this.panelBotoes.SuspendLayout();
			this.panelPrincipal.SuspendLayout();
			this.panelComplementar.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panelClientes.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridClientes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.clienteObrigacaoBindingSource)).BeginInit();
			this.panelRecorrencia.SuspendLayout();
			this.panelCriterio.SuspendLayout();
			this.pnPrazo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbMesInicial)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbAnoInicial)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbDia)).BeginInit();
			this.panelTratamento.SuspendLayout();
			this.panelTop.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelExterno
			// 
			this.panelExterno.AutoSize = true;
			this.panelExterno.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panelExterno.Controls.Add(this.panelBotoes);
			this.panelExterno.Controls.Add(this.panelPrincipal);
			this.panelExterno.Location = new System.Drawing.Point(0, 0);
			this.panelExterno.MinimumSize = new System.Drawing.Size(986, 100);
			this.panelExterno.Name = "panelExterno";
			this.panelExterno.Padding = new System.Windows.Forms.Padding(6);
			this.panelExterno.Size = new System.Drawing.Size(986, 692);
			this.panelExterno.TabIndex = 0;
			// 
			// panelBotoes
			// 
			this.panelBotoes.Controls.Add(this.label8);
			this.panelBotoes.Controls.Add(this.btCancelar);
			this.panelBotoes.Controls.Add(this.btSalvar);
			this.panelBotoes.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBotoes.Location = new System.Drawing.Point(6, 653);
			this.panelBotoes.Name = "panelBotoes";
			this.panelBotoes.Size = new System.Drawing.Size(974, 33);
			this.panelBotoes.TabIndex = 1;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label8.ForeColor = System.Drawing.Color.Black;
			this.label8.Location = new System.Drawing.Point(8, 6);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(332, 13);
			this.label8.TabIndex = 0;
			this.label8.Text = "No campo \"Dia\", utilize 30 quando quiser indicar o último dia do mês.";
			// 
			// btCancelar
			// 
			this.btCancelar.AutoSize = true;
			this.btCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btCancelar.Location = new System.Drawing.Point(891, 7);
			this.btCancelar.Name = "btCancelar";
			this.btCancelar.Size = new System.Drawing.Size(75, 23);
			this.btCancelar.TabIndex = 2;
			this.btCancelar.Text = "&Cancelar";
			this.btCancelar.UseVisualStyleBackColor = true;
			// 
			// btSalvar
			// 
			this.btSalvar.AutoSize = true;
			this.btSalvar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btSalvar.Location = new System.Drawing.Point(810, 7);
			this.btSalvar.Name = "btSalvar";
			this.btSalvar.Size = new System.Drawing.Size(75, 23);
			this.btSalvar.TabIndex = 1;
			this.btSalvar.Text = "&Salvar";
			this.btSalvar.UseVisualStyleBackColor = true;
			this.btSalvar.Click += new System.EventHandler(this.btSalvar_Click);
			// 
			// panelPrincipal
			// 
			this.panelPrincipal.AutoSize = true;
			this.panelPrincipal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panelPrincipal.BackColor = System.Drawing.Color.White;
			this.panelPrincipal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelPrincipal.Controls.Add(this.panelComplementar);
			this.panelPrincipal.Controls.Add(this.panelClientes);
			this.panelPrincipal.Controls.Add(this.panelRecorrencia);
			this.panelPrincipal.Controls.Add(this.panelTop);
			this.panelPrincipal.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelPrincipal.Location = new System.Drawing.Point(6, 6);
			this.panelPrincipal.Name = "panelPrincipal";
			this.panelPrincipal.Padding = new System.Windows.Forms.Padding(10);
			this.panelPrincipal.Size = new System.Drawing.Size(974, 647);
			this.panelPrincipal.TabIndex = 0;
			// 
			// panelComplementar
			// 
			this.panelComplementar.Controls.Add(this.ckAvisarUsuarioAposVencimento);
			this.panelComplementar.Controls.Add(this.ckAvisarClienteAposVencimento);
			this.panelComplementar.Controls.Add(this.label15);
			this.panelComplementar.Controls.Add(this.label7);
			this.panelComplementar.Controls.Add(this.tbDiasSegundoAviso);
			this.panelComplementar.Controls.Add(this.ckAvisarUsuario);
			this.panelComplementar.Controls.Add(this.ckAvisarCliente);
			this.panelComplementar.Controls.Add(this.panel4);
			this.panelComplementar.Controls.Add(this.label12);
			this.panelComplementar.Controls.Add(this.label11);
			this.panelComplementar.Controls.Add(this.tbObservacoes);
			this.panelComplementar.Controls.Add(this.label5);
			this.panelComplementar.Controls.Add(this.label9);
			this.panelComplementar.Controls.Add(this.tbDiasPrimeiroAviso);
			this.panelComplementar.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelComplementar.Location = new System.Drawing.Point(10, 200);
			this.panelComplementar.Name = "panelComplementar";
			this.panelComplementar.Size = new System.Drawing.Size(952, 105);
			this.panelComplementar.TabIndex = 0;
			// 
			// ckAvisarUsuarioAposVencimento
			// 
			this.ckAvisarUsuarioAposVencimento.AutoSize = true;
			this.ckAvisarUsuarioAposVencimento.Location = new System.Drawing.Point(251, 81);
			this.ckAvisarUsuarioAposVencimento.Name = "ckAvisarUsuarioAposVencimento";
			this.ckAvisarUsuarioAposVencimento.Size = new System.Drawing.Size(119, 17);
			this.ckAvisarUsuarioAposVencimento.TabIndex = 10;
			this.ckAvisarUsuarioAposVencimento.Text = "Prestador (usuário)";
			this.ckAvisarUsuarioAposVencimento.UseVisualStyleBackColor = true;
			// 
			// ckAvisarClienteAposVencimento
			// 
			this.ckAvisarClienteAposVencimento.AutoSize = true;
			this.ckAvisarClienteAposVencimento.Location = new System.Drawing.Point(163, 81);
			this.ckAvisarClienteAposVencimento.Name = "ckAvisarClienteAposVencimento";
			this.ckAvisarClienteAposVencimento.Size = new System.Drawing.Size(59, 17);
			this.ckAvisarClienteAposVencimento.TabIndex = 9;
			this.ckAvisarClienteAposVencimento.Text = "Cliente";
			this.ckAvisarClienteAposVencimento.UseVisualStyleBackColor = true;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.ForeColor = System.Drawing.Color.Black;
			this.label15.Location = new System.Drawing.Point(34, 83);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(122, 13);
			this.label15.TabIndex = 8;
			this.label15.Text = "Notificar após vencto: *";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.ForeColor = System.Drawing.Color.Black;
			this.label7.Location = new System.Drawing.Point(226, 58);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(155, 13);
			this.label7.TabIndex = 6;
			this.label7.Text = "Dias para segunda notificação:";
			// 
			// tbDiasSegundoAviso
			// 
			this.tbDiasSegundoAviso.AllowedDecimalPlaces = 0;
			this.tbDiasSegundoAviso.AllowGroupSeparator = false;
			this.tbDiasSegundoAviso.AllowNegative = false;
			this.tbDiasSegundoAviso.AllowSpace = false;
			this.tbDiasSegundoAviso.CustomFormat = null;
			this.tbDiasSegundoAviso.Location = new System.Drawing.Point(383, 53);
			this.tbDiasSegundoAviso.Name = "tbDiasSegundoAviso";
			this.tbDiasSegundoAviso.Size = new System.Drawing.Size(38, 21);
			this.tbDiasSegundoAviso.TabIndex = 7;
			// 
			// ckAvisarUsuario
			// 
			this.ckAvisarUsuario.AutoSize = true;
			this.ckAvisarUsuario.Location = new System.Drawing.Point(251, 32);
			this.ckAvisarUsuario.Name = "ckAvisarUsuario";
			this.ckAvisarUsuario.Size = new System.Drawing.Size(119, 17);
			this.ckAvisarUsuario.TabIndex = 3;
			this.ckAvisarUsuario.Text = "Prestador (usuário)";
			this.ckAvisarUsuario.UseVisualStyleBackColor = true;
			// 
			// ckAvisarCliente
			// 
			this.ckAvisarCliente.AutoSize = true;
			this.ckAvisarCliente.Location = new System.Drawing.Point(163, 32);
			this.ckAvisarCliente.Name = "ckAvisarCliente";
			this.ckAvisarCliente.Size = new System.Drawing.Size(59, 17);
			this.ckAvisarCliente.TabIndex = 2;
			this.ckAvisarCliente.Text = "Cliente";
			this.ckAvisarCliente.UseVisualStyleBackColor = true;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.rbNaoObrigatorio);
			this.panel4.Controls.Add(this.rbObrigatorio);
			this.panel4.Location = new System.Drawing.Point(163, 3);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(200, 21);
			this.panel4.TabIndex = 1;
			// 
			// rbNaoObrigatorio
			// 
			this.rbNaoObrigatorio.AutoSize = true;
			this.rbNaoObrigatorio.Location = new System.Drawing.Point(88, 2);
			this.rbNaoObrigatorio.Name = "rbNaoObrigatorio";
			this.rbNaoObrigatorio.Size = new System.Drawing.Size(99, 17);
			this.rbNaoObrigatorio.TabIndex = 1;
			this.rbNaoObrigatorio.TabStop = true;
			this.rbNaoObrigatorio.Text = "Não obrigatório";
			this.rbNaoObrigatorio.UseVisualStyleBackColor = true;
			// 
			// rbObrigatorio
			// 
			this.rbObrigatorio.AutoSize = true;
			this.rbObrigatorio.Location = new System.Drawing.Point(0, 2);
			this.rbObrigatorio.Name = "rbObrigatorio";
			this.rbObrigatorio.Size = new System.Drawing.Size(79, 17);
			this.rbObrigatorio.TabIndex = 0;
			this.rbObrigatorio.TabStop = true;
			this.rbObrigatorio.Text = "Obrigatório";
			this.rbObrigatorio.UseVisualStyleBackColor = true;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.ForeColor = System.Drawing.Color.Black;
			this.label12.Location = new System.Drawing.Point(6, 57);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(152, 13);
			this.label12.TabIndex = 4;
			this.label12.Text = "Dias para primeira notificação:";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.ForeColor = System.Drawing.Color.Black;
			this.label11.Location = new System.Drawing.Point(15, 33);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(141, 13);
			this.label11.TabIndex = 1;
			this.label11.Text = "Notificar antes do vencto: *";
			// 
			// tbObservacoes
			// 
			this.tbObservacoes.AcceptsReturn = true;
			this.tbObservacoes.Location = new System.Drawing.Point(471, 13);
			this.tbObservacoes.Multiline = true;
			this.tbObservacoes.Name = "tbObservacoes";
			this.tbObservacoes.Size = new System.Drawing.Size(468, 86);
			this.tbObservacoes.TabIndex = 12;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.ForeColor = System.Drawing.Color.Black;
			this.label5.Location = new System.Drawing.Point(28, 7);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(128, 13);
			this.label5.TabIndex = 0;
			this.label5.Text = "Número do documento: *";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label9.ForeColor = System.Drawing.Color.Black;
			this.label9.Location = new System.Drawing.Point(471, -2);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(70, 13);
			this.label9.TabIndex = 11;
			this.label9.Text = "Observações";
			// 
			// tbDiasPrimeiroAviso
			// 
			this.tbDiasPrimeiroAviso.AllowedDecimalPlaces = 0;
			this.tbDiasPrimeiroAviso.AllowGroupSeparator = false;
			this.tbDiasPrimeiroAviso.AllowNegative = false;
			this.tbDiasPrimeiroAviso.AllowSpace = false;
			this.tbDiasPrimeiroAviso.CustomFormat = null;
			this.tbDiasPrimeiroAviso.Location = new System.Drawing.Point(163, 53);
			this.tbDiasPrimeiroAviso.Name = "tbDiasPrimeiroAviso";
			this.tbDiasPrimeiroAviso.Size = new System.Drawing.Size(38, 21);
			this.tbDiasPrimeiroAviso.TabIndex = 5;
			// 
			// panelClientes
			// 
			this.panelClientes.BackColor = System.Drawing.Color.White;
			this.panelClientes.Controls.Add(this.cbMarcaClientes);
			this.panelClientes.Controls.Add(this.gridClientes);
			this.panelClientes.Controls.Add(this.ckMostrarMarcados);
			this.panelClientes.Controls.Add(this.label10);
			this.panelClientes.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelClientes.Location = new System.Drawing.Point(10, 305);
			this.panelClientes.Name = "panelClientes";
			this.panelClientes.Size = new System.Drawing.Size(952, 330);
			this.panelClientes.TabIndex = 3;
			// 
			// cbMarcaClientes
			// 
			this.cbMarcaClientes.AutoSize = true;
			this.cbMarcaClientes.ForeColor = System.Drawing.Color.Black;
			this.cbMarcaClientes.Location = new System.Drawing.Point(9, 312);
			this.cbMarcaClientes.Margin = new System.Windows.Forms.Padding(0);
			this.cbMarcaClientes.Name = "cbMarcaClientes";
			this.cbMarcaClientes.Size = new System.Drawing.Size(143, 17);
			this.cbMarcaClientes.TabIndex = 2;
			this.cbMarcaClientes.Text = "Marcar/desmarcar todos";
			this.cbMarcaClientes.UseVisualStyleBackColor = true;
			this.cbMarcaClientes.CheckedChanged += new System.EventHandler(this.cbMarcaClientes_CheckedChanged);
			// 
			// gridClientes
			// 
			this.gridClientes.AllowUserToAddRows = false;
			this.gridClientes.AllowUserToDeleteRows = false;
			this.gridClientes.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
			this.gridClientes.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.gridClientes.AutoGenerateColumns = false;
			this.gridClientes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.gridClientes.BackgroundColor = System.Drawing.SystemColors.Window;
			this.gridClientes.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.gridClientes.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gridClientes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.gridClientes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridClientes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Selecionado,
			this.NomeDoCliente,
			this.CnpjCpfDoCliente,
			this.Email,
			this.Dia,
			this.MesInicial,
			this.AnoInicial});
			this.gridClientes.DataSource = this.clienteObrigacaoBindingSource;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.gridClientes.DefaultCellStyle = dataGridViewCellStyle3;
			this.gridClientes.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.gridClientes.GridColor = System.Drawing.SystemColors.Control;
			this.gridClientes.Location = new System.Drawing.Point(3, 21);
			this.gridClientes.MultiSelect = false;
			this.gridClientes.Name = "gridClientes";
			this.gridClientes.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			this.gridClientes.RowHeadersVisible = false;
			dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
			this.gridClientes.RowsDefaultCellStyle = dataGridViewCellStyle4;
			this.gridClientes.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
			this.gridClientes.RowTemplate.Height = 18;
			this.gridClientes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.gridClientes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gridClientes.ShowEditingIcon = false;
			this.gridClientes.Size = new System.Drawing.Size(936, 288);
			this.gridClientes.TabIndex = 1;
			this.gridClientes.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridClientes_CellClick);
			this.gridClientes.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridClientes_CellEndEdit);
			this.gridClientes.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridClientes_DataError);
			// 
			// Selecionado
			// 
			this.Selecionado.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.Selecionado.DataPropertyName = "Selecionado";
			this.Selecionado.HeaderText = "";
			this.Selecionado.MinimumWidth = 20;
			this.Selecionado.Name = "Selecionado";
			this.Selecionado.Width = 20;
			// 
			// NomeDoCliente
			// 
			this.NomeDoCliente.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.NomeDoCliente.DataPropertyName = "NomeDoCliente";
			this.NomeDoCliente.HeaderText = "Cliente";
			this.NomeDoCliente.Name = "NomeDoCliente";
			this.NomeDoCliente.ReadOnly = true;
			// 
			// CnpjCpfDoCliente
			// 
			this.CnpjCpfDoCliente.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.CnpjCpfDoCliente.DataPropertyName = "CnpjCpfDoCliente";
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.CnpjCpfDoCliente.DefaultCellStyle = dataGridViewCellStyle5;
			this.CnpjCpfDoCliente.HeaderText = "CPF/CNPJ";
			this.CnpjCpfDoCliente.Name = "CnpjCpfDoCliente";
			this.CnpjCpfDoCliente.ReadOnly = true;
			this.CnpjCpfDoCliente.Width = 80;
			// 
			// Email
			// 
			this.Email.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Email.DataPropertyName = "Email";
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.Email.DefaultCellStyle = dataGridViewCellStyle6;
			this.Email.HeaderText = "Email";
			this.Email.MaxInputLength = 255;
			this.Email.Name = "Email";
			// 
			// Dia
			// 
			this.Dia.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.Dia.DataPropertyName = "Dia";
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle7.Format = "##";
			dataGridViewCellStyle7.NullValue = null;
			this.Dia.DefaultCellStyle = dataGridViewCellStyle7;
			this.Dia.HeaderText = "Dia";
			this.Dia.Name = "Dia";
			this.Dia.Width = 47;
			// 
			// MesInicial
			// 
			this.MesInicial.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.MesInicial.DataPropertyName = "MesInicial";
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.MesInicial.DefaultCellStyle = dataGridViewCellStyle8;
			this.MesInicial.HeaderText = "Mês Inicial";
			this.MesInicial.MaxInputLength = 2;
			this.MesInicial.Name = "MesInicial";
			this.MesInicial.Width = 81;
			// 
			// AnoInicial
			// 
			this.AnoInicial.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.AnoInicial.DataPropertyName = "AnoInicial";
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.AnoInicial.DefaultCellStyle = dataGridViewCellStyle9;
			this.AnoInicial.HeaderText = "Ano Inicial";
			this.AnoInicial.MaxInputLength = 4;
			this.AnoInicial.Name = "AnoInicial";
			this.AnoInicial.Width = 81;
			// 
			// clienteObrigacaoBindingSource
			// 
			this.clienteObrigacaoBindingSource.DataSource = typeof(Domain.entity.ClienteObrigacao);
			// 
			// ckMostrarMarcados
			// 
			this.ckMostrarMarcados.AutoSize = true;
			this.ckMostrarMarcados.Location = new System.Drawing.Point(750, 312);
			this.ckMostrarMarcados.Margin = new System.Windows.Forms.Padding(0);
			this.ckMostrarMarcados.Name = "ckMostrarMarcados";
			this.ckMostrarMarcados.Size = new System.Drawing.Size(189, 17);
			this.ckMostrarMarcados.TabIndex = 3;
			this.ckMostrarMarcados.Text = "Mostrar apenas clientes marcados";
			this.ckMostrarMarcados.UseVisualStyleBackColor = true;
			this.ckMostrarMarcados.CheckedChanged += new System.EventHandler(this.ckMostrarMarcados_CheckedChanged);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label10.ForeColor = System.Drawing.Color.Black;
			this.label10.Location = new System.Drawing.Point(3, 5);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(69, 13);
			this.label10.TabIndex = 0;
			this.label10.Text = "Aplica-se a";
			// 
			// panelRecorrencia
			// 
			this.panelRecorrencia.Controls.Add(this.panelCriterio);
			this.panelRecorrencia.Controls.Add(this.pnPrazo);
			this.panelRecorrencia.Controls.Add(this.ckPrazoPorCliente);
			this.panelRecorrencia.Controls.Add(this.panelTratamento);
			this.panelRecorrencia.Controls.Add(this.cbPeriodicidade);
			this.panelRecorrencia.Controls.Add(this.label1);
			this.panelRecorrencia.Controls.Add(this.lbCriterio);
			this.panelRecorrencia.Controls.Add(this.label3);
			this.panelRecorrencia.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelRecorrencia.Location = new System.Drawing.Point(10, 94);
			this.panelRecorrencia.Name = "panelRecorrencia";
			this.panelRecorrencia.Size = new System.Drawing.Size(952, 106);
			this.panelRecorrencia.TabIndex = 1;
			// 
			// panelCriterio
			// 
			this.panelCriterio.AutoSize = true;
			this.panelCriterio.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panelCriterio.Controls.Add(this.rbDiaUtil);
			this.panelCriterio.Controls.Add(this.rbDiaFixo);
			this.panelCriterio.Controls.Add(this.ckIncluirSabados);
			this.panelCriterio.Controls.Add(this.ckIncluirDomingos);
			this.panelCriterio.Location = new System.Drawing.Point(163, 27);
			this.panelCriterio.Margin = new System.Windows.Forms.Padding(0);
			this.panelCriterio.Name = "panelCriterio";
			this.panelCriterio.Size = new System.Drawing.Size(343, 25);
			this.panelCriterio.TabIndex = 3;
			// 
			// rbDiaUtil
			// 
			this.rbDiaUtil.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.rbDiaUtil.AutoSize = true;
			this.rbDiaUtil.Location = new System.Drawing.Point(3, 4);
			this.rbDiaUtil.Name = "rbDiaUtil";
			this.rbDiaUtil.Size = new System.Drawing.Size(57, 17);
			this.rbDiaUtil.TabIndex = 0;
			this.rbDiaUtil.TabStop = true;
			this.rbDiaUtil.Text = "Dia útil";
			this.rbDiaUtil.UseVisualStyleBackColor = true;
			// 
			// rbDiaFixo
			// 
			this.rbDiaFixo.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.rbDiaFixo.AutoSize = true;
			this.rbDiaFixo.Location = new System.Drawing.Point(66, 4);
			this.rbDiaFixo.Name = "rbDiaFixo";
			this.rbDiaFixo.Size = new System.Drawing.Size(61, 17);
			this.rbDiaFixo.TabIndex = 1;
			this.rbDiaFixo.TabStop = true;
			this.rbDiaFixo.Text = "Dia fixo";
			this.rbDiaFixo.UseVisualStyleBackColor = true;
			// 
			// ckIncluirSabados
			// 
			this.ckIncluirSabados.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.ckIncluirSabados.AutoSize = true;
			this.ckIncluirSabados.Location = new System.Drawing.Point(133, 5);
			this.ckIncluirSabados.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
			this.ckIncluirSabados.Name = "ckIncluirSabados";
			this.ckIncluirSabados.Size = new System.Drawing.Size(98, 17);
			this.ckIncluirSabados.TabIndex = 2;
			this.ckIncluirSabados.Text = "Incluir sábados";
			this.ckIncluirSabados.UseVisualStyleBackColor = true;
			// 
			// ckIncluirDomingos
			// 
			this.ckIncluirDomingos.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.ckIncluirDomingos.AutoSize = true;
			this.ckIncluirDomingos.Location = new System.Drawing.Point(237, 5);
			this.ckIncluirDomingos.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
			this.ckIncluirDomingos.Name = "ckIncluirDomingos";
			this.ckIncluirDomingos.Size = new System.Drawing.Size(103, 17);
			this.ckIncluirDomingos.TabIndex = 3;
			this.ckIncluirDomingos.Text = "Incluir domingos";
			this.ckIncluirDomingos.UseVisualStyleBackColor = true;
			// 
			// pnPrazo
			// 
			this.pnPrazo.AutoSize = true;
			this.pnPrazo.Controls.Add(this.label13);
			this.pnPrazo.Controls.Add(this.label4);
			this.pnPrazo.Controls.Add(this.tbMesInicial);
			this.pnPrazo.Controls.Add(this.tbAnoInicial);
			this.pnPrazo.Controls.Add(this.tbDia);
			this.pnPrazo.Controls.Add(this.label6);
			this.pnPrazo.Location = new System.Drawing.Point(158, 58);
			this.pnPrazo.Name = "pnPrazo";
			this.pnPrazo.Size = new System.Drawing.Size(166, 40);
			this.pnPrazo.TabIndex = 0;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label13.ForeColor = System.Drawing.Color.Black;
			this.label13.Location = new System.Drawing.Point(107, 4);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(49, 11);
			this.label13.TabIndex = 7;
			this.label13.Text = "Ano Inicial";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4.ForeColor = System.Drawing.Color.Black;
			this.label4.Location = new System.Drawing.Point(57, 4);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(49, 11);
			this.label4.TabIndex = 6;
			this.label4.Text = "Mês Inicial";
			// 
			// tbMesInicial
			// 
			this.tbMesInicial.Location = new System.Drawing.Point(59, 16);
			this.tbMesInicial.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
			this.tbMesInicial.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.tbMesInicial.Name = "tbMesInicial";
			this.tbMesInicial.Size = new System.Drawing.Size(38, 21);
			this.tbMesInicial.TabIndex = 1;
			this.tbMesInicial.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.tbMesInicial.Leave += new System.EventHandler(this.tbMesInicial_Leave);
			// 
			// tbAnoInicial
			// 
			this.tbAnoInicial.Location = new System.Drawing.Point(109, 16);
			this.tbAnoInicial.Name = "tbAnoInicial";
			this.tbAnoInicial.Size = new System.Drawing.Size(52, 21);
			this.tbAnoInicial.TabIndex = 3;
			this.tbAnoInicial.Leave += new System.EventHandler(this.tbAnoInicial_Leave);
			// 
			// tbDia
			// 
			this.tbDia.Location = new System.Drawing.Point(8, 16);
			this.tbDia.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
			this.tbDia.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.tbDia.Name = "tbDia";
			this.tbDia.Size = new System.Drawing.Size(38, 21);
			this.tbDia.TabIndex = 5;
			this.tbDia.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.tbDia.Leave += new System.EventHandler(this.tbDia_Leave);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label6.ForeColor = System.Drawing.Color.Black;
			this.label6.Location = new System.Drawing.Point(5, 4);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(19, 11);
			this.label6.TabIndex = 4;
			this.label6.Text = "Dia";
			// 
			// ckPrazoPorCliente
			// 
			this.ckPrazoPorCliente.AutoSize = true;
			this.ckPrazoPorCliente.Location = new System.Drawing.Point(330, 79);
			this.ckPrazoPorCliente.Name = "ckPrazoPorCliente";
			this.ckPrazoPorCliente.Size = new System.Drawing.Size(126, 17);
			this.ckPrazoPorCliente.TabIndex = 5;
			this.ckPrazoPorCliente.Text = "Específico por cliente";
			this.ckPrazoPorCliente.UseVisualStyleBackColor = true;
			// 
			// panelTratamento
			// 
			this.panelTratamento.Controls.Add(this.rbAdiar);
			this.panelTratamento.Controls.Add(this.rbAntecipar);
			this.panelTratamento.Location = new System.Drawing.Point(612, 43);
			this.panelTratamento.Name = "panelTratamento";
			this.panelTratamento.Size = new System.Drawing.Size(180, 59);
			this.panelTratamento.TabIndex = 6;
			this.panelTratamento.TabStop = false;
			this.panelTratamento.Text = " Dias não úteis * ";
			// 
			// rbAdiar
			// 
			this.rbAdiar.AutoSize = true;
			this.rbAdiar.Location = new System.Drawing.Point(106, 29);
			this.rbAdiar.Name = "rbAdiar";
			this.rbAdiar.Size = new System.Drawing.Size(50, 17);
			this.rbAdiar.TabIndex = 1;
			this.rbAdiar.TabStop = true;
			this.rbAdiar.Text = "Adiar";
			this.rbAdiar.UseVisualStyleBackColor = true;
			// 
			// rbAntecipar
			// 
			this.rbAntecipar.AutoSize = true;
			this.rbAntecipar.Location = new System.Drawing.Point(18, 29);
			this.rbAntecipar.Name = "rbAntecipar";
			this.rbAntecipar.Size = new System.Drawing.Size(71, 17);
			this.rbAntecipar.TabIndex = 0;
			this.rbAntecipar.TabStop = true;
			this.rbAntecipar.Text = "Antecipar";
			this.rbAntecipar.UseVisualStyleBackColor = true;
			// 
			// cbPeriodicidade
			// 
			this.cbPeriodicidade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPeriodicidade.Location = new System.Drawing.Point(163, 0);
			this.cbPeriodicidade.Name = "cbPeriodicidade";
			this.cbPeriodicidade.Size = new System.Drawing.Size(135, 21);
			this.cbPeriodicidade.TabIndex = 1;
			this.cbPeriodicidade.SelectionChangeCommitted += new System.EventHandler(this.cbPeriodicidade_SelectionChangeCommitted);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(73, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(83, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Periodicidade: *";
			// 
			// lbCriterio
			// 
			this.lbCriterio.AutoSize = true;
			this.lbCriterio.ForeColor = System.Drawing.Color.Black;
			this.lbCriterio.Location = new System.Drawing.Point(101, 33);
			this.lbCriterio.Name = "lbCriterio";
			this.lbCriterio.Size = new System.Drawing.Size(55, 13);
			this.lbCriterio.TabIndex = 2;
			this.lbCriterio.Text = "Critério: *";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.ForeColor = System.Drawing.Color.Black;
			this.label3.Location = new System.Drawing.Point(109, 79);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(47, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Prazo: *";
			// 
			// panelTop
			// 
			this.panelTop.BackColor = System.Drawing.Color.White;
			this.panelTop.Controls.Add(this.groupBox1);
			this.panelTop.Controls.Add(this.label14);
			this.panelTop.Controls.Add(this.cbTipo);
			this.panelTop.Controls.Add(this.chAtivo);
			this.panelTop.Controls.Add(this.label19);
			this.panelTop.Controls.Add(this.tbNome);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(10, 10);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(952, 84);
			this.panelTop.TabIndex = 0;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rbRecorrente);
			this.groupBox1.Controls.Add(this.rbSimples);
			this.groupBox1.Location = new System.Drawing.Point(612, 17);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(176, 59);
			this.groupBox1.TabIndex = 7;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = " Ocorrência * ";
			// 
			// rbRecorrente
			// 
			this.rbRecorrente.AutoSize = true;
			this.rbRecorrente.Location = new System.Drawing.Point(91, 28);
			this.rbRecorrente.Name = "rbRecorrente";
			this.rbRecorrente.Size = new System.Drawing.Size(79, 17);
			this.rbRecorrente.TabIndex = 1;
			this.rbRecorrente.TabStop = true;
			this.rbRecorrente.Text = "Recorrente";
			this.rbRecorrente.UseVisualStyleBackColor = true;
			// 
			// rbSimples
			// 
			this.rbSimples.AutoSize = true;
			this.rbSimples.Location = new System.Drawing.Point(13, 28);
			this.rbSimples.Name = "rbSimples";
			this.rbSimples.Size = new System.Drawing.Size(60, 17);
			this.rbSimples.TabIndex = 0;
			this.rbSimples.TabStop = true;
			this.rbSimples.Text = "Simples";
			this.rbSimples.UseVisualStyleBackColor = true;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.ForeColor = System.Drawing.Color.Black;
			this.label14.Location = new System.Drawing.Point(116, 59);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(40, 13);
			this.label14.TabIndex = 3;
			this.label14.Text = "Tipo: *";
			// 
			// cbTipo
			// 
			this.cbTipo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.cbTipo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbTipo.FormattingEnabled = true;
			this.cbTipo.Location = new System.Drawing.Point(163, 55);
			this.cbTipo.Name = "cbTipo";
			this.cbTipo.Size = new System.Drawing.Size(267, 21);
			this.cbTipo.TabIndex = 4;
			// 
			// chAtivo
			// 
			this.chAtivo.AutoSize = true;
			this.chAtivo.CheckAlign = System.Drawing.ContentAlignment.TopRight;
			this.chAtivo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chAtivo.Location = new System.Drawing.Point(888, 3);
			this.chAtivo.Name = "chAtivo";
			this.chAtivo.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.chAtivo.Size = new System.Drawing.Size(51, 17);
			this.chAtivo.TabIndex = 0;
			this.chAtivo.TabStop = false;
			this.chAtivo.Text = "Ativa";
			this.chAtivo.UseVisualStyleBackColor = true;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.ForeColor = System.Drawing.Color.Black;
			this.label19.Location = new System.Drawing.Point(109, 33);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(47, 13);
			this.label19.TabIndex = 1;
			this.label19.Text = "Nome: *";
			// 
			// tbNome
			// 
			this.tbNome.Location = new System.Drawing.Point(163, 29);
			this.tbNome.MaxLength = 60;
			this.tbNome.Name = "tbNome";
			this.tbNome.Size = new System.Drawing.Size(432, 21);
			this.tbNome.TabIndex = 2;
			// 
			// FEditaObrigacao
			// 
			this.AcceptButton = this.btSalvar;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CancelButton = this.btCancelar;
			this.ClientSize = new System.Drawing.Size(987, 692);
			this.Controls.Add(this.panelExterno);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(630, 100);
			this.Name = "FEditaObrigacao";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "113 - Manutenção de obrigação";
			this.Load += new System.EventHandler(this.view_Load);
			this.panelExterno.ResumeLayout(false);
			this.panelExterno.PerformLayout();
			this.panelBotoes.ResumeLayout(false);
			this.panelBotoes.PerformLayout();
			this.panelPrincipal.ResumeLayout(false);
			this.panelComplementar.ResumeLayout(false);
			this.panelComplementar.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.panelClientes.ResumeLayout(false);
			this.panelClientes.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridClientes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.clienteObrigacaoBindingSource)).EndInit();
			this.panelRecorrencia.ResumeLayout(false);
			this.panelRecorrencia.PerformLayout();
			this.panelCriterio.ResumeLayout(false);
			this.panelCriterio.PerformLayout();
			this.pnPrazo.ResumeLayout(false);
			this.pnPrazo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbMesInicial)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbAnoInicial)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbDia)).EndInit();
			this.panelTratamento.ResumeLayout(false);
			this.panelTratamento.PerformLayout();
			this.panelTop.ResumeLayout(false);
			this.panelTop.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.BindingSource clienteObrigacaoBindingSource;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Panel panelExterno;
		private System.Windows.Forms.Panel panelBotoes;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Button btCancelar;
		private System.Windows.Forms.Button btSalvar;
		private System.Windows.Forms.Panel panelPrincipal;
		private System.Windows.Forms.Panel panelComplementar;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.RadioButton rbNaoObrigatorio;
		private System.Windows.Forms.RadioButton rbObrigatorio;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox tbObservacoes;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label9;
		private GRBase.components.NumericTextBox tbDiasPrimeiroAviso;
		private System.Windows.Forms.Panel panelClientes;
		private System.Windows.Forms.CheckBox cbMarcaClientes;
		private System.Windows.Forms.DataGridView gridClientes;
		private System.Windows.Forms.CheckBox ckMostrarMarcados;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Panel panelRecorrencia;
		private System.Windows.Forms.ComboBox cbPeriodicidade;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lbCriterio;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.RadioButton rbAdiar;
		private System.Windows.Forms.RadioButton rbAntecipar;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.RadioButton rbDiaUtil;
		private System.Windows.Forms.RadioButton rbDiaFixo;
		private System.Windows.Forms.NumericUpDown tbDia;
		private System.Windows.Forms.NumericUpDown tbMesInicial;
		private System.Windows.Forms.NumericUpDown tbAnoInicial;
		private System.Windows.Forms.Panel panelTop;
		private System.Windows.Forms.RadioButton rbSimples;
		private System.Windows.Forms.RadioButton rbRecorrente;
		private System.Windows.Forms.CheckBox chAtivo;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.TextBox tbNome;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.ComboBox cbTipo;
		private System.Windows.Forms.CheckBox ckPrazoPorCliente;
		private System.Windows.Forms.Panel pnPrazo;
		private System.Windows.Forms.GroupBox panelTratamento;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.DataGridViewCheckBoxColumn Selecionado;
		private System.Windows.Forms.DataGridViewTextBoxColumn NomeDoCliente;
		private System.Windows.Forms.DataGridViewTextBoxColumn CnpjCpfDoCliente;
		private System.Windows.Forms.DataGridViewTextBoxColumn Email;
		private System.Windows.Forms.DataGridViewTextBoxColumn Dia;
		private System.Windows.Forms.DataGridViewTextBoxColumn MesInicial;
		private System.Windows.Forms.DataGridViewTextBoxColumn AnoInicial;
		private System.Windows.Forms.Label label7;
		private GRBase.components.NumericTextBox tbDiasSegundoAviso;
		private System.Windows.Forms.CheckBox ckAvisarUsuario;
		private System.Windows.Forms.CheckBox ckAvisarCliente;
		private System.Windows.Forms.CheckBox ckAvisarUsuarioAposVencimento;
		private System.Windows.Forms.CheckBox ckAvisarClienteAposVencimento;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.FlowLayoutPanel panelCriterio;
		private System.Windows.Forms.CheckBox ckIncluirSabados;
		private System.Windows.Forms.CheckBox ckIncluirDomingos;
	}
}
