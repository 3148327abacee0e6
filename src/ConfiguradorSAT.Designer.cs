namespace ConfiguradorSATW
{
    partial class ConfiguradorSAT
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelCodigo = new System.Windows.Forms.Label();
            this.textCodigo = new System.Windows.Forms.TextBox();
            this.buttonConsultar = new System.Windows.Forms.Button();
            this.buttonStatus = new System.Windows.Forms.Button();
            this.buttonAtualizar = new System.Windows.Forms.Button();
            this.buttonBloquear = new System.Windows.Forms.Button();
            this.buttonDesbloquear = new System.Windows.Forms.Button();
            this.buttonLogs = new System.Windows.Forms.Button();
            this.groupAtivacao = new System.Windows.Forms.GroupBox();
            this.labelTipo = new System.Windows.Forms.Label();
            this.comboTipo = new System.Windows.Forms.ComboBox();
            this.labelUF = new System.Windows.Forms.Label();
            this.textUF = new System.Windows.Forms.TextBox();
            this.labelIE = new System.Windows.Forms.Label();
            this.textIE = new System.Windows.Forms.TextBox();
            this.labelCNPJ = new System.Windows.Forms.Label();
            this.textCNPJ = new System.Windows.Forms.TextBox();
            this.buttonAtivar = new System.Windows.Forms.Button();
            this.groupAssociacao = new System.Windows.Forms.GroupBox();
            this.labelCNPJSH = new System.Windows.Forms.Label();
            this.textCNPJSH = new System.Windows.Forms.TextBox();
            this.buttonGerarAssinatura = new System.Windows.Forms.Button();
            this.buttonAssociar = new System.Windows.Forms.Button();
            this.labelAssinatura = new System.Windows.Forms.Label();
            this.textAssinatura = new System.Windows.Forms.TextBox();
            this.groupRede = new System.Windows.Forms.GroupBox();
            this.checkDHCP = new System.Windows.Forms.CheckBox();
            this.labelIP = new System.Windows.Forms.Label();
            this.textIP = new System.Windows.Forms.TextBox();
            this.labelMascara = new System.Windows.Forms.Label();
            this.textMascara = new System.Windows.Forms.TextBox();
            this.labelGateway = new System.Windows.Forms.Label();
            this.textGateway = new System.Windows.Forms.TextBox();
            this.labelDNS1 = new System.Windows.Forms.Label();
            this.textDNS1 = new System.Windows.Forms.TextBox();
            this.labelDNS2 = new System.Windows.Forms.Label();
            this.textDNS2 = new System.Windows.Forms.TextBox();
            this.buttonRede = new System.Windows.Forms.Button();
            this.groupCodigo = new System.Windows.Forms.GroupBox();
            this.comboOpcao = new System.Windows.Forms.ComboBox();
            this.labelCodigoAtual = new System.Windows.Forms.Label();
            this.textCodigoAtual = new System.Windows.Forms.TextBox();
            this.labelNovoCodigo = new System.Windows.Forms.Label();
            this.textNovoCodigo = new System.Windows.Forms.TextBox();
            this.labelConfirmacao = new System.Windows.Forms.Label();
            this.textConfirmacao = new System.Windows.Forms.TextBox();
            this.buttonTrocar = new System.Windows.Forms.Button();
            this.groupSessao = new System.Windows.Forms.GroupBox();
            this.labelSessao = new System.Windows.Forms.Label();
            this.textSessao = new System.Windows.Forms.TextBox();
            this.buttonSessao = new System.Windows.Forms.Button();
            this.labelResposta = new System.Windows.Forms.Label();
            this.textResposta = new System.Windows.Forms.TextBox();
            this.groupAtivacao.SuspendLayout();
            this.groupAssociacao.SuspendLayout();
            this.groupRede.SuspendLayout();
            this.groupCodigo.SuspendLayout();
            this.groupSessao.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelCodigo
            // 
            this.labelCodigo.AutoSize = true;
            this.labelCodigo.Location = new System.Drawing.Point(12, 15);
            this.labelCodigo.Name = "labelCodigo";
            this.labelCodigo.Size = new System.Drawing.Size(100, 13);
            this.labelCodigo.TabIndex = 0;
            this.labelCodigo.Text = "Código de ativação";
            // 
            // textCodigo
            // 
            this.textCodigo.Location = new System.Drawing.Point(120, 12);
            this.textCodigo.Name = "textCodigo";
            this.textCodigo.Size = new System.Drawing.Size(160, 20);
            this.textCodigo.TabIndex = 1;
            // 
            // buttonConsultar
            // 
            this.buttonConsultar.Location = new System.Drawing.Point(12, 40);
            this.buttonConsultar.Name = "buttonConsultar";
            this.buttonConsultar.Size = new System.Drawing.Size(180, 23);
            this.buttonConsultar.TabIndex = 2;
            this.buttonConsultar.Text = "Consultar SAT";
            this.buttonConsultar.UseVisualStyleBackColor = true;
            this.buttonConsultar.Click += new System.EventHandler(this.buttonConsultar_Click);
            // 
            // buttonStatus
            // 
            this.buttonStatus.Location = new System.Drawing.Point(198, 40);
            this.buttonStatus.Name = "buttonStatus";
            this.buttonStatus.Size = new System.Drawing.Size(180, 23);
            this.buttonStatus.TabIndex = 3;
            this.buttonStatus.Text = "Status operacional";
            this.buttonStatus.UseVisualStyleBackColor = true;
            this.buttonStatus.Click += new System.EventHandler(this.buttonStatus_Click);
            // 
            // buttonAtualizar
            // 
            this.buttonAtualizar.Location = new System.Drawing.Point(384, 40);
            this.buttonAtualizar.Name = "buttonAtualizar";
            this.buttonAtualizar.Size = new System.Drawing.Size(180, 23);
            this.buttonAtualizar.TabIndex = 4;
            this.buttonAtualizar.Text = "Atualizar software";
            this.buttonAtualizar.UseVisualStyleBackColor = true;
            this.buttonAtualizar.Click += new System.EventHandler(this.buttonAtualizar_Click);
            // 
            // buttonBloquear
            // 
            this.buttonBloquear.Location = new System.Drawing.Point(12, 69);
            this.buttonBloquear.Name = "buttonBloquear";
            this.buttonBloquear.Size = new System.Drawing.Size(180, 23);
            this.buttonBloquear.TabIndex = 5;
            this.buttonBloquear.Text = "Bloquear";
            this.buttonBloquear.UseVisualStyleBackColor = true;
            this.buttonBloquear.Click += new System.EventHandler(this.buttonBloquear_Click);
            // 
            // buttonDesbloquear
            // 
            this.buttonDesbloquear.Location = new System.Drawing.Point(198, 69);
            this.buttonDesbloquear.Name = "buttonDesbloquear";
            this.buttonDesbloquear.Size = new System.Drawing.Size(180, 23);
            this.buttonDesbloquear.TabIndex = 6;
            this.buttonDesbloquear.Text = "Desbloquear";
            this.buttonDesbloquear.UseVisualStyleBackColor = true;
            this.buttonDesbloquear.Click += new System.EventHandler(this.buttonDesbloquear_Click);
            // 
            // buttonLogs
            // 
            this.buttonLogs.Location = new System.Drawing.Point(384, 69);
            this.buttonLogs.Name = "buttonLogs";
            this.buttonLogs.Size = new System.Drawing.Size(180, 23);
            this.buttonLogs.TabIndex = 7;
            this.buttonLogs.Text = "Extrair logs";
            this.buttonLogs.UseVisualStyleBackColor = true;
            this.buttonLogs.Click += new System.EventHandler(this.buttonLogs_Click);
            // 
            // groupAtivacao
            // 
            this.groupAtivacao.Controls.Add(this.labelTipo);
            this.groupAtivacao.Controls.Add(this.comboTipo);
            this.groupAtivacao.Controls.Add(this.labelUF);
            this.groupAtivacao.Controls.Add(this.textUF);
            this.groupAtivacao.Controls.Add(this.labelIE);
            this.groupAtivacao.Controls.Add(this.textIE);
            this.groupAtivacao.Controls.Add(this.labelCNPJ);
            this.groupAtivacao.Controls.Add(this.textCNPJ);
            this.groupAtivacao.Controls.Add(this.buttonAtivar);
            this.groupAtivacao.Location = new System.Drawing.Point(12, 100);
            this.groupAtivacao.Name = "groupAtivacao";
            this.groupAtivacao.Size = new System.Drawing.Size(552, 76);
            this.groupAtivacao.TabIndex = 8;
            this.groupAtivacao.TabStop = false;
            this.groupAtivacao.Text = "Ativação";
            // 
            // labelTipo
            // 
            this.labelTipo.AutoSize = true;
            this.labelTipo.Location = new System.Drawing.Point(8, 22);
            this.labelTipo.Name = "labelTipo";
            this.labelTipo.Size = new System.Drawing.Size(28, 13);
            this.labelTipo.TabIndex = 0;
            this.labelTipo.Text = "Tipo";
            // 
            // comboTipo
            // 
            this.comboTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTipo.FormattingEnabled = true;
            this.comboTipo.Items.AddRange(new object[] {
            "1 - AC-SAT SEFAZ",
            "2 - ICP-Brasil",
            "3 - Renovação ICP-Brasil"});
            this.comboTipo.Location = new System.Drawing.Point(44, 19);
            this.comboTipo.Name = "comboTipo";
            this.comboTipo.Size = new System.Drawing.Size(170, 21);
            this.comboTipo.TabIndex = 1;
            // 
            // labelUF
            // 
            this.labelUF.AutoSize = true;
            this.labelUF.Location = new System.Drawing.Point(224, 22);
            this.labelUF.Name = "labelUF";
            this.labelUF.Size = new System.Drawing.Size(21, 13);
            this.labelUF.TabIndex = 2;
            this.labelUF.Text = "UF";
            // 
            // textUF
            // 
            this.textUF.Location = new System.Drawing.Point(250, 19);
            this.textUF.Name = "textUF";
            this.textUF.Size = new System.Drawing.Size(35, 20);
            this.textUF.TabIndex = 3;
            // 
            // labelIE
            // 
            this.labelIE.AutoSize = true;
            this.labelIE.Location = new System.Drawing.Point(296, 22);
            this.labelIE.Name = "labelIE";
            this.labelIE.Size = new System.Drawing.Size(17, 13);
            this.labelIE.TabIndex = 4;
            this.labelIE.Text = "IE";
            // 
            // textIE
            // 
            this.textIE.Location = new System.Drawing.Point(318, 19);
            this.textIE.Name = "textIE";
            this.textIE.ReadOnly = true;
            this.textIE.Size = new System.Drawing.Size(130, 20);
            this.textIE.TabIndex = 5;
            // 
            // labelCNPJ
            // 
            this.labelCNPJ.AutoSize = true;
            this.labelCNPJ.Location = new System.Drawing.Point(8, 49);
            this.labelCNPJ.Name = "labelCNPJ";
            this.labelCNPJ.Size = new System.Drawing.Size(92, 13);
            this.labelCNPJ.TabIndex = 6;
            this.labelCNPJ.Text = "CNPJ contribuinte";
            // 
            // textCNPJ
            // 
            this.textCNPJ.Location = new System.Drawing.Point(120, 46);
            this.textCNPJ.Name = "textCNPJ";
            this.textCNPJ.Size = new System.Drawing.Size(160, 20);
            this.textCNPJ.TabIndex = 7;
            // 
            // buttonAtivar
            // 
            this.buttonAtivar.Location = new System.Drawing.Point(456, 44);
            this.buttonAtivar.Name = "buttonAtivar";
            this.buttonAtivar.Size = new System.Drawing.Size(88, 23);
            this.buttonAtivar.TabIndex = 8;
            this.buttonAtivar.Text = "Ativar";
            this.buttonAtivar.UseVisualStyleBackColor = true;
            this.buttonAtivar.Click += new System.EventHandler(this.buttonAtivar_Click);
            // 
            // groupAssociacao
            // 
            this.groupAssociacao.Controls.Add(this.labelCNPJSH);
            this.groupAssociacao.Controls.Add(this.textCNPJSH);
            this.groupAssociacao.Controls.Add(this.buttonGerarAssinatura);
            this.groupAssociacao.Controls.Add(this.buttonAssociar);
            this.groupAssociacao.Controls.Add(this.labelAssinatura);
            this.groupAssociacao.Controls.Add(this.textAssinatura);
            this.groupAssociacao.Location = new System.Drawing.Point(12, 182);
            this.groupAssociacao.Name = "groupAssociacao";
            this.groupAssociacao.Size = new System.Drawing.Size(552, 76);
            this.groupAssociacao.TabIndex = 9;
            this.groupAssociacao.TabStop = false;
            this.groupAssociacao.Text = "Associar assinatura";
            // 
            // labelCNPJSH
            // 
            this.labelCNPJSH.AutoSize = true;
            this.labelCNPJSH.Location = new System.Drawing.Point(8, 22);
            this.labelCNPJSH.Name = "labelCNPJSH";
            this.labelCNPJSH.Size = new System.Drawing.Size(109, 13);
            this.labelCNPJSH.TabIndex = 0;
            this.labelCNPJSH.Text = "CNPJ software house";
            // 
            // textCNPJSH
            // 
            this.textCNPJSH.Location = new System.Drawing.Point(120, 19);
            this.textCNPJSH.Name = "textCNPJSH";
            this.textCNPJSH.Size = new System.Drawing.Size(160, 20);
            this.textCNPJSH.TabIndex = 1;
            // 
            // buttonGerarAssinatura
            // 
            this.buttonGerarAssinatura.Location = new System.Drawing.Point(330, 17);
            this.buttonGerarAssinatura.Name = "buttonGerarAssinatura";
            this.buttonGerarAssinatura.Size = new System.Drawing.Size(120, 23);
            this.buttonGerarAssinatura.TabIndex = 2;
            this.buttonGerarAssinatura.Text = "Gerar assinatura...";
            this.buttonGerarAssinatura.UseVisualStyleBackColor = true;
            this.buttonGerarAssinatura.Click += new System.EventHandler(this.buttonGerarAssinatura_Click);
            // 
            // buttonAssociar
            // 
            this.buttonAssociar.Location = new System.Drawing.Point(456, 17);
            this.buttonAssociar.Name = "buttonAssociar";
            this.buttonAssociar.Size = new System.Drawing.Size(88, 23);
            this.buttonAssociar.TabIndex = 3;
            this.buttonAssociar.Text = "Associar";
            this.buttonAssociar.UseVisualStyleBackColor = true;
            this.buttonAssociar.Click += new System.EventHandler(this.buttonAssociar_Click);
            // 
            // labelAssinatura
            // 
            this.labelAssinatura.AutoSize = true;
            this.labelAssinatura.Location = new System.Drawing.Point(8, 49);
            this.labelAssinatura.Name = "labelAssinatura";
            this.labelAssinatura.Size = new System.Drawing.Size(74, 13);
            this.labelAssinatura.TabIndex = 4;
            this.labelAssinatura.Text = "Assinatura AC";
            // 
            // textAssinatura
            // 
            this.textAssinatura.Location = new System.Drawing.Point(120, 46);
            this.textAssinatura.Name = "textAssinatura";
            this.textAssinatura.Size = new System.Drawing.Size(424, 20);
            this.textAssinatura.TabIndex = 5;
            // 
            // groupRede
            // 
            this.groupRede.Controls.Add(this.checkDHCP);
            this.groupRede.Controls.Add(this.labelIP);
            this.groupRede.Controls.Add(this.textIP);
            this.groupRede.Controls.Add(this.labelMascara);
            this.groupRede.Controls.Add(this.textMascara);
            this.groupRede.Controls.Add(this.labelGateway);
            this.groupRede.Controls.Add(this.textGateway);
            this.groupRede.Controls.Add(this.labelDNS1);
            this.groupRede.Controls.Add(this.textDNS1);
            this.groupRede.Controls.Add(this.labelDNS2);
            this.groupRede.Controls.Add(this.textDNS2);
            this.groupRede.Controls.Add(this.buttonRede);
            this.groupRede.Location = new System.Drawing.Point(12, 264);
            this.groupRede.Name = "groupRede";
            this.groupRede.Size = new System.Drawing.Size(552, 76);
            this.groupRede.TabIndex = 10;
            this.groupRede.TabStop = false;
            this.groupRede.Text = "Rede";
            // 
            // checkDHCP
            // 
            this.checkDHCP.AutoSize = true;
            this.checkDHCP.Checked = true;
            this.checkDHCP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkDHCP.Location = new System.Drawing.Point(8, 20);
            this.checkDHCP.Name = "checkDHCP";
            this.checkDHCP.Size = new System.Drawing.Size(56, 17);
            this.checkDHCP.TabIndex = 0;
            this.checkDHCP.Text = "DHCP";
            this.checkDHCP.UseVisualStyleBackColor = true;
            // 
            // labelIP
            // 
            this.labelIP.AutoSize = true;
            this.labelIP.Location = new System.Drawing.Point(80, 22);
            this.labelIP.Name = "labelIP";
            this.labelIP.Size = new System.Drawing.Size(17, 13);
            this.labelIP.TabIndex = 1;
            this.labelIP.Text = "IP";
            // 
            // textIP
            // 
            this.textIP.Location = new System.Drawing.Point(120, 19);
            this.textIP.Name = "textIP";
            this.textIP.Size = new System.Drawing.Size(110, 20);
            this.textIP.TabIndex = 2;
            // 
            // labelMascara
            // 
            this.labelMascara.AutoSize = true;
            this.labelMascara.Location = new System.Drawing.Point(240, 22);
            this.labelMascara.Name = "labelMascara";
            this.labelMascara.Size = new System.Drawing.Size(48, 13);
            this.labelMascara.TabIndex = 3;
            this.labelMascara.Text = "Máscara";
            // 
            // textMascara
            // 
            this.textMascara.Location = new System.Drawing.Point(294, 19);
            this.textMascara.Name = "textMascara";
            this.textMascara.Size = new System.Drawing.Size(110, 20);
            this.textMascara.TabIndex = 4;
            // 
            // labelGateway
            // 
            this.labelGateway.AutoSize = true;
            this.labelGateway.Location = new System.Drawing.Point(8, 49);
            this.labelGateway.Name = "labelGateway";
            this.labelGateway.Size = new System.Drawing.Size(49, 13);
            this.labelGateway.TabIndex = 5;
            this.labelGateway.Text = "Gateway";
            // 
            // textGateway
            // 
            this.textGateway.Location = new System.Drawing.Point(64, 46);
            this.textGateway.Name = "textGateway";
            this.textGateway.Size = new System.Drawing.Size(100, 20);
            this.textGateway.TabIndex = 6;
            // 
            // labelDNS1
            // 
            this.labelDNS1.AutoSize = true;
            this.labelDNS1.Location = new System.Drawing.Point(172, 49);
            this.labelDNS1.Name = "labelDNS1";
            this.labelDNS1.Size = new System.Drawing.Size(38, 13);
            this.labelDNS1.TabIndex = 7;
            this.labelDNS1.Text = "DNS 1";
            // 
            // textDNS1
            // 
            this.textDNS1.Location = new System.Drawing.Point(212, 46);
            this.textDNS1.Name = "textDNS1";
            this.textDNS1.Size = new System.Drawing.Size(100, 20);
            this.textDNS1.TabIndex = 8;
            // 
            // labelDNS2
            // 
            this.labelDNS2.AutoSize = true;
            this.labelDNS2.Location = new System.Drawing.Point(318, 49);
            this.labelDNS2.Name = "labelDNS2";
            this.labelDNS2.Size = new System.Drawing.Size(38, 13);
            this.labelDNS2.TabIndex = 9;
            this.labelDNS2.Text = "DNS 2";
            // 
            // textDNS2
            // 
            this.textDNS2.Location = new System.Drawing.Point(356, 46);
            this.textDNS2.Name = "textDNS2";
            this.textDNS2.Size = new System.Drawing.Size(94, 20);
            this.textDNS2.TabIndex = 10;
            // 
            // buttonRede
            // 
            this.buttonRede.Location = new System.Drawing.Point(456, 44);
            this.buttonRede.Name = "buttonRede";
            this.buttonRede.Size = new System.Drawing.Size(88, 23);
            this.buttonRede.TabIndex = 11;
            this.buttonRede.Text = "Configurar";
            this.buttonRede.UseVisualStyleBackColor = true;
            this.buttonRede.Click += new System.EventHandler(this.buttonRede_Click);
            // 
            // groupCodigo
            // 
            this.groupCodigo.Controls.Add(this.comboOpcao);
            this.groupCodigo.Controls.Add(this.labelCodigoAtual);
            this.groupCodigo.Controls.Add(this.textCodigoAtual);
            this.groupCodigo.Controls.Add(this.labelNovoCodigo);
            this.groupCodigo.Controls.Add(this.textNovoCodigo);
            this.groupCodigo.Controls.Add(this.labelConfirmacao);
            this.groupCodigo.Controls.Add(this.textConfirmacao);
            this.groupCodigo.Controls.Add(this.buttonTrocar);
            this.groupCodigo.Location = new System.Drawing.Point(12, 346);
            this.groupCodigo.Name = "groupCodigo";
            this.groupCodigo.Size = new System.Drawing.Size(552, 76);
            this.groupCodigo.TabIndex = 11;
            this.groupCodigo.TabStop = false;
            this.groupCodigo.Text = "Trocar código";
            // 
            // comboOpcao
            // 
            this.comboOpcao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboOpcao.FormattingEnabled = true;
            this.comboOpcao.Items.AddRange(new object[] {
            "1 - Código de ativação",
            "2 - Código de emergência"});
            this.comboOpcao.Location = new System.Drawing.Point(8, 19);
            this.comboOpcao.Name = "comboOpcao";
            this.comboOpcao.Size = new System.Drawing.Size(170, 21);
            this.comboOpcao.TabIndex = 0;
            // 
            // labelCodigoAtual
            // 
            this.labelCodigoAtual.AutoSize = true;
            this.labelCodigoAtual.Location = new System.Drawing.Point(190, 22);
            this.labelCodigoAtual.Name = "labelCodigoAtual";
            this.labelCodigoAtual.Size = new System.Drawing.Size(67, 13);
            this.labelCodigoAtual.TabIndex = 1;
            this.labelCodigoAtual.Text = "Código atual";
            // 
            // textCodigoAtual
            // 
            this.textCodigoAtual.Location = new System.Drawing.Point(264, 19);
            this.textCodigoAtual.Name = "textCodigoAtual";
            this.textCodigoAtual.Size = new System.Drawing.Size(120, 20);
            this.textCodigoAtual.TabIndex = 2;
            // 
            // labelNovoCodigo
            // 
            this.labelNovoCodigo.AutoSize = true;
            this.labelNovoCodigo.Location = new System.Drawing.Point(8, 49);
            this.labelNovoCodigo.Name = "labelNovoCodigo";
            this.labelNovoCodigo.Size = new System.Drawing.Size(66, 13);
            this.labelNovoCodigo.TabIndex = 3;
            this.labelNovoCodigo.Text = "Novo código";
            // 
            // textNovoCodigo
            // 
            this.textNovoCodigo.Location = new System.Drawing.Point(80, 46);
            this.textNovoCodigo.Name = "textNovoCodigo";
            this.textNovoCodigo.Size = new System.Drawing.Size(120, 20);
            this.textNovoCodigo.TabIndex = 4;
            // 
            // labelConfirmacao
            // 
            this.labelConfirmacao.AutoSize = true;
            this.labelConfirmacao.Location = new System.Drawing.Point(210, 49);
            this.labelConfirmacao.Name = "labelConfirmacao";
            this.labelConfirmacao.Size = new System.Drawing.Size(65, 13);
            this.labelConfirmacao.TabIndex = 5;
            this.labelConfirmacao.Text = "Confirmação";
            // 
            // textConfirmacao
            // 
            this.textConfirmacao.Location = new System.Drawing.Point(282, 46);
            this.textConfirmacao.Name = "textConfirmacao";
            this.textConfirmacao.Size = new System.Drawing.Size(120, 20);
            this.textConfirmacao.TabIndex = 6;
            // 
            // buttonTrocar
            // 
            this.buttonTrocar.Location = new System.Drawing.Point(456, 44);
            this.buttonTrocar.Name = "buttonTrocar";
            this.buttonTrocar.Size = new System.Drawing.Size(88, 23);
            this.buttonTrocar.TabIndex = 7;
            this.buttonTrocar.Text = "Trocar";
            this.buttonTrocar.UseVisualStyleBackColor = true;
            this.buttonTrocar.Click += new System.EventHandler(this.buttonTrocar_Click);
            // 
            // groupSessao
            // 
            this.groupSessao.Controls.Add(this.labelSessao);
            this.groupSessao.Controls.Add(this.textSessao);
            this.groupSessao.Controls.Add(this.buttonSessao);
            this.groupSessao.Location = new System.Drawing.Point(12, 428);
            this.groupSessao.Name = "groupSessao";
            this.groupSessao.Size = new System.Drawing.Size(552, 50);
            this.groupSessao.TabIndex = 12;
            this.groupSessao.TabStop = false;
            this.groupSessao.Text = "Consultar sessão";
            // 
            // labelSessao
            // 
            this.labelSessao.AutoSize = true;
            this.labelSessao.Location = new System.Drawing.Point(8, 22);
            this.labelSessao.Name = "labelSessao";
            this.labelSessao.Size = new System.Drawing.Size(42, 13);
            this.labelSessao.TabIndex = 0;
            this.labelSessao.Text = "Sessão";
            // 
            // textSessao
            // 
            this.textSessao.Location = new System.Drawing.Point(60, 19);
            this.textSessao.Name = "textSessao";
            this.textSessao.Size = new System.Drawing.Size(100, 20);
            this.textSessao.TabIndex = 1;
            // 
            // buttonSessao
            // 
            this.buttonSessao.Location = new System.Drawing.Point(456, 17);
            this.buttonSessao.Name = "buttonSessao";
            this.buttonSessao.Size = new System.Drawing.Size(88, 23);
            this.buttonSessao.TabIndex = 2;
            this.buttonSessao.Text = "Consultar";
            this.buttonSessao.UseVisualStyleBackColor = true;
            this.buttonSessao.Click += new System.EventHandler(this.buttonSessao_Click);
            // 
            // labelResposta
            // 
            this.labelResposta.AutoSize = true;
            this.labelResposta.Location = new System.Drawing.Point(576, 15);
            this.labelResposta.Name = "labelResposta";
            this.labelResposta.Size = new System.Drawing.Size(55, 13);
            this.labelResposta.TabIndex = 13;
            this.labelResposta.Text = "Resposta";
            // 
            // textResposta
            // 
            this.textResposta.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textResposta.Location = new System.Drawing.Point(576, 32);
            this.textResposta.Multiline = true;
            this.textResposta.Name = "textResposta";
            this.textResposta.ReadOnly = true;
            this.textResposta.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textResposta.Size = new System.Drawing.Size(412, 446);
            this.textResposta.TabIndex = 14;
            // 
            // ConfiguradorSAT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 490);
            this.Controls.Add(this.labelCodigo);
            this.Controls.Add(this.textCodigo);
            this.Controls.Add(this.buttonConsultar);
            this.Controls.Add(this.buttonStatus);
            this.Controls.Add(this.buttonAtualizar);
            this.Controls.Add(this.buttonBloquear);
            this.Controls.Add(this.buttonDesbloquear);
            this.Controls.Add(this.buttonLogs);
            this.Controls.Add(this.groupAtivacao);
            this.Controls.Add(this.groupAssociacao);
            this.Controls.Add(this.groupRede);
            this.Controls.Add(this.groupCodigo);
            this.Controls.Add(this.groupSessao);
            this.Controls.Add(this.labelResposta);
            this.Controls.Add(this.textResposta);
            this.Name = "ConfiguradorSAT";
            this.Text = "Configurador SAT";
            this.groupAtivacao.ResumeLayout(false);
            this.groupAtivacao.PerformLayout();
            this.groupAssociacao.ResumeLayout(false);
            this.groupAssociacao.PerformLayout();
            this.groupRede.ResumeLayout(false);
            this.groupRede.PerformLayout();
            this.groupCodigo.ResumeLayout(false);
            this.groupCodigo.PerformLayout();
            this.groupSessao.ResumeLayout(false);
            this.groupSessao.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labelCodigo;
        private System.Windows.Forms.TextBox textCodigo;
        private System.Windows.Forms.Button buttonConsultar;
        private System.Windows.Forms.Button buttonStatus;
        private System.Windows.Forms.Button buttonAtualizar;
        private System.Windows.Forms.Button buttonBloquear;
        private System.Windows.Forms.Button buttonDesbloquear;
        private System.Windows.Forms.Button buttonLogs;
        private System.Windows.Forms.GroupBox groupAtivacao;
        private System.Windows.Forms.Label labelTipo;
        private System.Windows.Forms.ComboBox comboTipo;
        private System.Windows.Forms.Label labelUF;
        private System.Windows.Forms.TextBox textUF;
        private System.Windows.Forms.Label labelIE;
        private System.Windows.Forms.TextBox textIE;
        private System.Windows.Forms.Label labelCNPJ;
        private System.Windows.Forms.TextBox textCNPJ;
        private System.Windows.Forms.Button buttonAtivar;
        private System.Windows.Forms.GroupBox groupAssociacao;
        private System.Windows.Forms.Label labelCNPJSH;
        private System.Windows.Forms.TextBox textCNPJSH;
        private System.Windows.Forms.Button buttonGerarAssinatura;
        private System.Windows.Forms.Button buttonAssociar;
        private System.Windows.Forms.Label labelAssinatura;
        private System.Windows.Forms.TextBox textAssinatura;
        private System.Windows.Forms.GroupBox groupRede;
        private System.Windows.Forms.CheckBox checkDHCP;
        private System.Windows.Forms.Label labelIP;
        private System.Windows.Forms.TextBox textIP;
        private System.Windows.Forms.Label labelMascara;
        private System.Windows.Forms.TextBox textMascara;
        private System.Windows.Forms.Label labelGateway;
        private System.Windows.Forms.TextBox textGateway;
        private System.Windows.Forms.Label labelDNS1;
        private System.Windows.Forms.TextBox textDNS1;
        private System.Windows.Forms.Label labelDNS2;
        private System.Windows.Forms.TextBox textDNS2;
        private System.Windows.Forms.Button buttonRede;
        private System.Windows.Forms.GroupBox groupCodigo;
        private System.Windows.Forms.ComboBox comboOpcao;
        private System.Windows.Forms.Label labelCodigoAtual;
        private System.Windows.Forms.TextBox textCodigoAtual;
        private System.Windows.Forms.Label labelNovoCodigo;
        private System.Windows.Forms.TextBox textNovoCodigo;
        private System.Windows.Forms.Label labelConfirmacao;
        private System.Windows.Forms.TextBox textConfirmacao;
        private System.Windows.Forms.Button buttonTrocar;
        private System.Windows.Forms.GroupBox groupSessao;
        private System.Windows.Forms.Label labelSessao;
        private System.Windows.Forms.TextBox textSessao;
        private System.Windows.Forms.Button buttonSessao;
        private System.Windows.Forms.Label labelResposta;
        private System.Windows.Forms.TextBox textResposta;
    }
}
